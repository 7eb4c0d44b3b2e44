// Stand-in for UnityEngine.UI's controls (the engine is not available here): Selectable, Button and Toggle; the host or a test clicks through onClick.Invoke() or sets Toggle.isOn.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        public enum Transition { ColorTint, SpriteSwap }

        public bool interactable = true;
        public Transition transition = Transition.ColorTint;

        // The button's target graphic: the Image on its own GameObject.
        public Image image
        {
            get { return GetComponent<Image>(); }
        }

        public bool IsInteractable()
        {
            return interactable;
        }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        public Graphic graphic;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool on;

        // Setting a new value fires onValueChanged with it; setting the same value does nothing.
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
