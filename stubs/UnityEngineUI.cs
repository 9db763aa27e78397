// Stand-in for Unity UI (namespace UnityEngine.UI): the members that src/ and the example use.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        /// <summary>As in Unity, a null text is kept as an empty one.</summary>
        public string text { get; set => field = value ?? ""; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    /// <summary>Keeps its value between minValue and maxValue, as Unity's slider does.</summary>
    public class Slider : Behaviour
    {
        public float minValue = 0, maxValue = 1;
        float current;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }
}
