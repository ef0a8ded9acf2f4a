// Stand-in for Unity's UI components (UnityEngine.UI) and events (UnityEngine.Events): only the members
// that the project's scripts use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke(T0 arg0)
        {
            foreach (var listener in listeners.ToArray())
                listener(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public class SliderEvent : UnityEvent<float> { }

        float current;

        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Moved along the slider's width as the value goes from 0 to 1.</summary>
        public RectTransform handleRect;

        /// <summary>Kept within 0..1; a change moves the handle and fires onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                value = Mathf.Clamp01(value);
                if (value == current)
                    return;
                current = value;
                if (handleRect != null)
                    handleRect.anchoredPosition = new Vector2((value - 0.5f) * ((RectTransform)transform).sizeDelta.x, handleRect.anchoredPosition.y);
                onValueChanged.Invoke(value);
            }
        }
    }
}
