// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events): Button, Image, Text, ScrollRect, state only.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public sealed class Button : Selectable
    {
        public sealed class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public sealed class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        float fill = 1;
        // Unity keeps the fill between 0 and 1.
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
    }

    public sealed class Text : Behaviour
    {
        /// <summary>
        /// Starts null here, where a new Unity Text holds an empty string.
        /// </summary>
        public string text { get; set; }
    }

    public sealed class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }
    }
}
