// A plain stand-in for the Unity engine's UI, event and scene modules, written from the scripts'
// calls; not the engine.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}

namespace UnityEngine.Networking
{
    // Two scripts import this namespace and call nothing in it; a namespace reaches another
    // assembly only through a type.
    class Unused
    {
    }
}
