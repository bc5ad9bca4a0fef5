// Stand-in for Unity's UI package: buttons that a host clicks through onClick.Invoke, texts and images.
using System;

namespace UnityEngine.UI {
    public class Button : Component {
        public ButtonClickedEvent onClick = new();
        public bool interactable = true;

        public class ButtonClickedEvent {
            private Action listeners;

            public void AddListener(Action listener) => listeners += listener;

            public void Invoke() => listeners?.Invoke();
        }
    }

    public class Text : Component {
        public string text;
    }

    public class Image : Component { }
}
