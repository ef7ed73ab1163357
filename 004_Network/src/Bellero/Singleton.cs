using UnityEngine;

namespace Bellero
{
    /// <summary>
    /// Names the GameObject that holds a Singleton.
    /// </summary>
    public abstract class BasicTraits
    {
        public abstract string GameObjectName { get; }
    }

    /// <summary>
    /// A component that stands once: Instance finds the GameObject named by TTraits, or creates
    /// it, and gives its T.
    /// </summary>
    public abstract class Singleton<T, TTraits> : BelleroBehaviour where T : Component where TTraits : BasicTraits, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                // Unity's == treats a destroyed component as null, so it is found or made again.
                if (instance == null)
                {
                    string name = new TTraits().GameObjectName;
                    GameObject gameObject = GameObject.Find(name) ?? new GameObject(name);
                    instance = gameObject.RequireComponent<T>();
                }
                return instance;
            }
        }
    }
}
