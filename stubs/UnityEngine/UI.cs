// Stand-in for UnityEngine.UI, UnityEngine.EventSystems and UnityEngine.SceneManagement: the uGUI
// components the game reads and writes (text, input field, image, button), drawing nothing.
using System;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData { }
    public class BaseEventData : AbstractEventData { }
    public interface IEventSystemHandler { }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public abstract class Graphic : UIBehaviour { public virtual Color color { get; set; } = Color.white; }
    public abstract class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        string value = "";
        /// <summary>Called on each set of a text, so the host can print a line the moment the game adds it.</summary>
        public static Action<Text> Changed;
        public virtual string text { get { return value; } set { this.value = value; Changed?.Invoke(this); } }
    }
    public class Image : MaskableGraphic
    {
        public Sprite overrideSprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
        /// <summary>Gives this object the focus: its select handlers run, the focused one's deselect handlers run.</summary>
        public void Select()
        {
            if (focused == this) return;
            var old = focused;
            focused = this;
            if (old != null) foreach (var h in old.GetComponents<IDeselectHandler>()) h.OnDeselect(new BaseEventData());
            foreach (var h in GetComponents<ISelectHandler>()) h.OnSelect(new BaseEventData());
        }
        internal static Selectable focused;
    }

    /// <summary>A button's persistent click listener, as the scene serializes it: a target object and a method name.</summary>
    public class Button : Selectable
    {
        public GameObject onClickTarget;
        public string onClickMethod;
        public void Press()
        {
            if (!interactable || !isActiveAndEnabled) return;
            if (onClickTarget != null && !string.IsNullOrEmpty(onClickMethod)) onClickTarget.SendMessage(onClickMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>A text field; its persistent end-edit listener (target object and method name) runs when it loses the focus.</summary>
    public class InputField : Selectable, IDeselectHandler
    {
        string value = "";
        public Text textComponent;
        public GameObject onEndEditTarget;
        public string onEndEditMethod;
        public void OnDeselect(BaseEventData eventData)
        {
            if (onEndEditTarget != null && !string.IsNullOrEmpty(onEndEditMethod)) onEndEditTarget.SendMessage(onEndEditMethod, SendMessageOptions.DontRequireReceiver);
        }
        public string text
        {
            get { return value; }
            set { this.value = value ?? ""; if (textComponent != null) textComponent.text = this.value; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The game only names this namespace (a using directive); a namespace comes with a type in it.
    public static class SceneManager { }
}
