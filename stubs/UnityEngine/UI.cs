// Stand-in for the Unity engine (not the engine itself): the UI parts that the game's scripts
// call (Text, Image, Button) and the click event that the host wires to script methods.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        public string text = "";
    }

    public sealed class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class Button : Behaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();

        /// <summary>Host side: a click, heard only by an active, interactable button.</summary>
        public bool Press()
        {
            if (!gameObject.activeInHierarchy || !enabled || !interactable) return false;
            onClick.Invoke();
            return true;
        }
    }
}
