// Stand-in for the GUI animation package (GAui, GUIAnimSystem): MoveIn shows a panel and
// MoveOut hides it, at once and without animation.
using System.Collections.Generic;
using UnityEngine;

public class GAui : MonoBehaviour
{
    public void MoveIn(GUIAnimSystem.eGUIMove move) => Move(true, move);

    public void MoveOut(GUIAnimSystem.eGUIMove move) => Move(false, move);

    /// <summary>Self moves this object alone; SelfAndChildren moves its children's GAui too.</summary>
    void Move(bool show, GUIAnimSystem.eGUIMove move)
    {
        gameObject.SetActive(show);
        if (move == GUIAnimSystem.eGUIMove.SelfAndChildren)
            foreach (Transform child in transform)
                child.GetComponent<GAui>()?.Move(show, move);
    }
}

public class GUIAnimSystem
{
    public enum eGUIMove { Self, SelfAndChildren }

    public static GUIAnimSystem Instance { get; } = new GUIAnimSystem();
    public bool m_AutoAnimation = true;
    public readonly Dictionary<Canvas, bool> graphicRaycasterEnabled = new Dictionary<Canvas, bool>();

    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable) => graphicRaycasterEnabled[canvas] = enable;
}
