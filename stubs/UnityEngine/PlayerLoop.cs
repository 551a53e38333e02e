// Stand-in for the Unity engine: the frame loop that a Unity player runs.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Each frame every behaviour on an active object gets its Start once, before its first Update,
        // then FixedUpdate and Update, in the order the components were added.
        public static void Run(List<GameObject> objects, int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                foreach (MonoBehaviour behaviour in Active(objects))
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Call(behaviour, "Start");
                    }
                }
                foreach (MonoBehaviour behaviour in Active(objects)) Call(behaviour, "FixedUpdate");
                foreach (MonoBehaviour behaviour in Active(objects)) Call(behaviour, "Update");
            }
        }

        static IEnumerable<MonoBehaviour> Active(List<GameObject> objects)
        {
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour && gameObject.activeSelf) yield return behaviour;
                }
            }
        }

        // Unity finds these messages by name, private as they are.
        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null) method.Invoke(behaviour, null);
        }
    }
}
