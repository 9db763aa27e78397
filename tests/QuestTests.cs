/*
 * Checks scene 0's quest list: how saved counters become per-task percentages stored under
 * Temp_percentage keys, how rows are filled and ordered, and how many tasks are counted as
 * claimable.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuestTests
{
    /// <summary>
    /// Rows are numbered from 1 in their object names.
    /// </summary>
    static string Row(int k) => "Canvas/QuestList/quest1 (" + k + ")/";

    static int Stored(int task) => PlayerPrefs.GetInt("Temp_percentage =" + task);

    [Fact]
    public void StartFillsTheRowsSortedByPercentage()
    {
        Play.Fresh();
        // 40 head shots store 400 for task 3, which tops the list with its claim button shown and
        // its slider hidden.
        Play.Run("pref Total HeadShot 40", "load 0");
        Assert.Equal("距离射击 100（米）", Play.Get<Quest>().QuestTask[99]);
        Assert.Equal(400, Stored(3));
        // The claimable count is printed with two digits.
        Assert.Equal("01", Play.Text("Canvas/TextTotalQuest"));
        Assert.Equal("完成10 爆头", Play.Text(Row(1) + "Task"));
        Assert.True(Play.Shown(Row(1) + "Claim"));
        Assert.False(Play.Shown(Row(1) + "slider_percentage"));
        Assert.Equal("杀死 10 个僵尸", Play.Text(Row(2) + "Task"));
        Assert.Equal("0%", Play.Text(Row(2) + "Txt_percent"));
        Assert.Equal(0, Play.Value(Row(2) + "Claim/No"));
    }

    [Fact]
    public void PercentagesTruncateClampAndKeepFinishedTasks()
    {
        Play.Fresh();
        Play.Run("pref Total Enemies Kills In All Missions 37", "pref Total Time Played 179.0",
            "pref Total Enemies Kill In Mission1 30", "pref Total Enemy In Mission 1 20",
            "pref Total Enemies Kill In Mission2 -5", "pref Total Enemy In Mission 2 20",
            "pref Temp_percentage =22 55", "pref Total Enemies Kill In Mission11 10", "pref Total Enemy In Mission 11 20",
            "pref Total Enemies Kills By Weapon Shotgun 5", "pref Total Enemies Kills By Weapon M4 30",
            "pref TaskCompleted0 1", "pref Temp_percentage =0 42", "load 0");
        // 123 shows truncation and task 2's 100 an upper clamp, while -10 shows that negatives are
        // kept. Task 0 keeps its stored 42 because TaskCompleted0 marks it finished.
        Assert.Equal(123, Stored(20));
        Assert.Equal(20, Stored(1));
        Assert.Equal(100, Stored(2));
        Assert.Equal(-10, Stored(12));
        Assert.Equal(55, Stored(22));
        Assert.Equal(50, Stored(8));
        Assert.Equal(10, Stored(45));
        Assert.Equal(50, Stored(55));
        Assert.Equal(42, Stored(0));
    }

    [Fact]
    public void ClaimableTasksAreCountedAndFinishedTasksGoLast()
    {
        Play.Fresh();
        Play.Run("pref Total Enemies Kills In All Missions 25", "pref Total Distance Shot 10", "pref Total HeadShot 9",
            "pref TaskCompleted1 1", "pref Temp_percentage =1 100", "load 0");
        // Two tasks are claimable here, and resetQuest leaves the count at 02.
        Assert.Equal("02", Play.Text("Canvas/TextTotalQuest"));
        Play.Run("click Quest.resetQuest");
        // After resetQuest, rows 1 to 4 read 0, 9, 3 and 2. The completed task sits last, in row
        // 10, with GOOD and Completed shown and its medal text hidden.
        Assert.Equal(new[] { 0f, 9f, 3f, 2f }, new[] { 1, 2, 3, 4 }.Select(k => Play.Value(Row(k) + "Claim/No")));
        Assert.Equal(1, Play.Value(Row(10) + "Claim/No"));
        Assert.True(Play.Shown(Row(10) + "GOOD"));
        Assert.True(Play.Shown(Row(10) + "Completed"));
        Assert.False(Play.Shown(Row(10) + "Text_medal"));
        Assert.Equal("02", Play.Text("Canvas/TextTotalQuest"));
    }
}
