// Stand-in for the Unity engine: the UI and scene management types that the game names.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    // Imported by the game, never called.
    public class SceneManager
    {
    }
}
