/*
 * Static registry mapping integer keys to Animator controllers, shared across the whole program.
 * Add stores or overwrites a controller, and TryGetController and Instantiate hand back the stored
 * controller itself. Dispose removes one entry, and Clear empties the registry and asks Unity to
 * unload assets that are no longer referenced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Next.Character
{
    public static class PooledFacialAnimationInstantiator
    {
        private static readonly Dictionary<int, RuntimeAnimatorController> poolControllers = 
            new Dictionary<int, RuntimeAnimatorController>();

        public static bool Contains(int key)
        {
            return poolControllers.ContainsKey(key);
        }

        public static bool TryGetController(int key, out RuntimeAnimatorController value)
        {
            if (Contains(key) == true)
            {
                value = Instantiate(key);
                return true;
            }

            value = null;
            return false;
        }

        public static void Add(int key, RuntimeAnimatorController original)
        {
            // A repeated key replaces the earlier controller.
            if (Contains(key) == true)
            {
                poolControllers.Remove(key);
            }

            poolControllers.Add(key, original);
        }

        public static RuntimeAnimatorController Instantiate(int key)
        {
            RuntimeAnimatorController controller = null;

            if (poolControllers.TryGetValue(key, out controller) == true)
            {
                // Returns the stored reference, not a copy, so every caller shares one controller
                // object.
                return controller;
            }

            // A missing key throws. TryGetController checks Contains first, so it never reaches
            // this line.
            throw new Exception();
        }

        public static bool Dispose(int key)
        {
            RuntimeAnimatorController controller = null;

            if (poolControllers.TryGetValue(key, out controller) == true)
            {
                var unusedController = controller;
                unusedController = null;

                poolControllers.Remove(key);

                return true;
            }

            return false;
        }

        public static void Clear()
        {
            var keys = poolControllers.Keys;
            if (keys != null && (keys.Count > 0))
            {
                // The keys are copied into a list because removing entries while iterating the
                // live key collection would throw.
                foreach (var key in new List<int>(keys))
                {
                    Dispose(key);
                }
            }
            poolControllers.Clear();

            // Unloading runs after the registry drops its references, so a controller that was
            // held only here can be freed.
            Resources.UnloadUnusedAssets();
        }
    }
}
