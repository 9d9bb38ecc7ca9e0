// Stand-in for the Unity engine (not Unity's code, no part of the game): scenes, UI text and video.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    // Scenes themselves are not here: loading one sets the active build index and ends the
    // objects that were not given to DontDestroyOnLoad.
    public static class SceneManager
    {
        internal static int activeBuildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = activeBuildIndex };

        public static void LoadScene(int sceneBuildIndex)
        {
            // The load takes effect at once, unlike Unity, which completes it on the next frame.
            activeBuildIndex = sceneBuildIndex;
            Engine.Unload();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Video
{
    // Plays no picture: a playing clip advances with frame time up to its length, set by the host.
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;
        public string url;
        public bool playOnAwake = true;
        public double length;
        public bool isPlaying { get; private set; }
        double played;

        public void Play() => isPlaying = true;

        internal void Advance(float deltaTime)
        {
            if (!isPlaying || (played += deltaTime) < length) return;
            isPlaying = false;
            loopPointReached?.Invoke(this);
        }
    }
}
