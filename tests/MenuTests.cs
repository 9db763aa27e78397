using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void PanelsMoveInAndTheBackKeyClosesThem()
    {
        Play.Fresh();
        Play.Run("load 0");
        Assert.True(Play.Object("Canvas/MainMenu").activeSelf);
        Play.Run("click MM_Animation.MenuToShop");
        Assert.True(Play.Object("Canvas/Shop").activeSelf);
        Assert.False(Play.Object("Canvas/MainMenu").activeSelf);
        Play.Run("key Escape");
        Assert.False(Play.Object("Canvas/Shop").activeSelf);
        Assert.True(Play.Object("Canvas/MainMenu").activeSelf);
        Play.Run("key Escape");
        Assert.True(Play.Object("Canvas/Exit_window").activeSelf);
    }
}
