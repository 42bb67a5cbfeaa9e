// Stand-in for the Unity engine's UI (not Unity itself): Image, Text and Button keep plain state;
// drawing them is the renderer's work.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Image : UIBehaviour
    {
        public float fillAmount = 1;
        public Sprite sprite;
    }

    public class Text : UIBehaviour
    {
        public string text;
    }

    public class Button : UIBehaviour
    {
        public bool interactable = true;
    }
}
