// Stand-in for the uGUI parts the game names (engine not available): UnityEngine.UI.Text, Image and
// Button are only named as component types (UIUtil's type table); UnityEngine.EventSystems holds the
// EventSystem component that CameraZoom's `using` refers to.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { }
    public class Image : MonoBehaviour { }
    public class Button : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
