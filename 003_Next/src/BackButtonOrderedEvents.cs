using System;
using System.Collections.Generic;
using Bellero;
using UnityEngine;

namespace Next.Android
{
    /// <summary>
    /// The handlers of the device back button, each with a priority. A press runs only the handler
    /// of the highest priority (of equal ones, the last added), so the screen or popup in front
    /// takes the key and the ones behind it do not.
    /// </summary>
    public static class BackButtonOrderedEvents
    {
        private static readonly List<KeyValuePair<long, Action>> handlers = new List<KeyValuePair<long, Action>>();

        /// <summary>
        /// Also puts the trigger that reads the key on the global object, if it is not there yet.
        /// </summary>
        public static void AddHandler(long priority, Action handler)
        {
            handlers.Add(new KeyValuePair<long, Action>(priority, handler));
            Takamagahara.gameObject.RequireComponent<BackButtonEventTrigger>();
        }

        public static void RemoveHandler(Action handler)
        {
            handlers.RemoveAll(entry => entry.Value == handler);
        }

        /// <summary>
        /// Runs the front handler; false when there is none.
        /// </summary>
        public static bool Invoke()
        {
            if (handlers.Count == 0)
            {
                return false;
            }
            KeyValuePair<long, Action> front = handlers[0];
            foreach (var entry in handlers)
            {
                if (entry.Key >= front.Key)
                {
                    front = entry;
                }
            }
            front.Value();
            return true;
        }
    }

    /// <summary>
    /// Hands each press of the back key (Escape) to BackButtonOrderedEvents; disabled, it ignores
    /// the key.
    /// </summary>
    public class BackButtonEventTrigger : MonoBehaviour
    {
        private bool wasDown;

        private void Update()
        {
            bool down = Input.GetKey(KeyCode.Escape);
            if (down && !wasDown)
            {
                BackButtonOrderedEvents.Invoke();
            }
            wasDown = down;
        }
    }
}
