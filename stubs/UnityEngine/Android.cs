// Part of a stand-in of the Unity engine for running the game's scripts headless: the Java bridge of
// Android builds. There is no Java runtime: a call or field read answers a new holder when an
// object is asked for and the type's default value otherwise (0, false, null); Set keeps the value
// so Get on the same holder reads it back. A runnable handed to Call is not run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args) { }

        private static T Answer<T>(string name)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(name);
            return default(T);
        }

        public void Call(string methodName, params object[] args) { }

        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName); }

        public T Get<T>(string fieldName)
        {
            return fields.TryGetValue(fieldName, out var value) ? (T)value : Answer<T>(fieldName);
        }

        public void Set<T>(string fieldName, T val) { fields[fieldName] = val; }

        public T GetStatic<T>(string fieldName) { return Get<T>(fieldName); }

        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName); }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
