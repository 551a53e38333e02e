// Stand-in for the Unity engine: sound is printed, not played.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volume)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }
}
