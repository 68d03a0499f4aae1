// Stand-in for the Unity engine (UnityEngine.UI): Text, Image, Button, Scrollbar, InputField components; plain state, no rendering.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text = "";
    }

    public class Image : Behaviour {
        public Sprite sprite;

        float fill = 1f;
        public float fillAmount {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour {
        public class ButtonClickedEvent : UnityEvent { }

        [NonSerialized] public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour {
        /// <summary>
        /// Setting value here is a plain field write that raises no event, unlike Unity's
        /// Scrollbar, which invokes onValueChanged.
        /// </summary>
        public float value;
    }

    public class InputField : Behaviour {
        public string text = "";
    }
}
