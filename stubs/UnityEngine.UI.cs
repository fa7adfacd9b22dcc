// Stand-in for Unity's UI, event system and scene packages (UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.SceneManagement): the state src/ reads and writes; the host delivers presses and loads scenes.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public bool raycastTarget = true;
        public float fillAmount = 1;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement { }
