using System.Collections;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Runs the coroutines that belong to no screen (requests, the request queue, commits). They
    /// run on a GameObject of its own, made on first use and kept across scene loads.
    /// </summary>
    public class CoroutinesProcessor : MonoBehaviour
    {
        private static CoroutinesProcessor instance;

        public static void Add(IEnumerator routine)
        {
            if (instance == null)
            {
                var gameObject = new GameObject("CoroutinesProcessor");
                DontDestroyOnLoad(gameObject);
                instance = gameObject.AddComponent<CoroutinesProcessor>();
            }
            instance.StartCoroutine(routine);
        }

        public static void Remove(IEnumerator routine)
        {
            if (instance != null)
            {
                instance.StopCoroutine(routine);
            }
        }
    }
}
