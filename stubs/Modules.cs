// Stand-in for the Unity engine's audio, UI, video and scene modules: what the scripts call.
using System;

namespace UnityEngine.Audio
{
    public class AudioMixerGroup
    {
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
    public class VideoPlayer : Component
    {
        public string url;
        /// <summary>
        /// Only prints the url; Unity's VideoPlayer plays the video.
        /// </summary>
        public void Play() => Console.WriteLine("video " + url);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.next = index;
    }
}
