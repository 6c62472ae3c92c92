// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events) and the
// UnityEngine.SceneManagement namespace that some scripts import without using.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    /// <summary>A disabled button swallows its clicks.</summary>
    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Text : Behaviour
    {
        string value = "";

        public string text
        {
            get => value;
            set => Driver.Change(ref this.value, value, $"text {gameObject.name} = \"{value}\"");
        }
    }

    public class Image : Behaviour
    {
        Sprite spriteValue;

        public Sprite sprite
        {
            get => spriteValue;
            set => Driver.Change(ref spriteValue, value, $"sprite {gameObject.name} = {value}");
        }
    }

    public class RawImage : Behaviour
    {
        Texture textureValue;

        public Texture texture
        {
            get => textureValue;
            set => Driver.Change(ref textureValue, value, $"texture {gameObject.name} = {value}");
        }
    }

    public class Slider : Behaviour
    {
        public float minValue;
        public float maxValue = 1;
        float current;

        public float value
        {
            get => current;
            set
            {
                // Unlike Unity's Slider, setting the value here raises no change event; it only
                // clamps the value and records the change.
                float v = Mathf.Clamp(value, minValue, maxValue);
                Driver.Change(ref current, v, $"slider {gameObject.name} = {Mathf.Text(v)}");
            }
        }
    }
}
