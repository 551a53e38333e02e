// Stand-in for the Unity engine: the Animator keeps its bools, state and trigger for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string state;
        public string trigger;
        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
        }

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips;
    }

    public class AnimationClip : Object
    {
        public float length;
    }
}
