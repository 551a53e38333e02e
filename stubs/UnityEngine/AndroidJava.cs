// Stand-in for the Unity engine's bridge to the device's Java classes: calls are printed.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Holds only a name; nothing is created or looked up through JNI, unlike Unity's Android
    /// bridge.
    /// </summary>
    public class AndroidJavaObject
    {
        protected string name;

        public AndroidJavaObject(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string field) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(name + "." + field);
        }

        public void CallStatic(string method, params object[] args)
        {
            Console.WriteLine("java: " + name + "." + method + "(" + string.Join(", ", args) + ")");
        }
    }
}
