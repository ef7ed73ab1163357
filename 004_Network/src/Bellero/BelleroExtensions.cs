/*
 * Extension helpers for GameObjects. They read display names from INamed components, and they
 * switch the marker components PersistentObject, GlobalObject and RegisteredObject<T> on and off.
 * Switching on adds a marker through RequireComponent only when none is present. Switching off
 * calls Dispose on every instance found. There are also small generic helpers for requirements,
 * components and weak references.
 */
using Bellero.Sukunahikona;

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellero
{
    public static class BelleroExtensions
    {
        /// <summary>
        /// GetComponent(Type) returns the first INamed component, so when there are several, only
        /// the first one's Name is used. With none, the Unity object name is returned.
        /// </summary>
        public static string Name(this GameObject gameObject)
        {
            var named = gameObject.GetComponent(typeof(INamed)) as INamed;
            return named == null ? gameObject.name : named.Name;
        }

        /// <summary>
        /// This is lazy. The Unity name always comes first, then each INamed component's Name in
        /// component order. Duplicates are kept, so a NamedObject whose name equals the object's
        /// name yields that name twice.
        /// </summary>
        public static IEnumerable<string> Names(this GameObject gameObject)
        {
            yield return gameObject.name;
            foreach (var named in gameObject.GetComponents(typeof(INamed)).OfType<INamed>())
            {
                yield return named.Name;
            }
        }

        public static bool IsPersistent(this GameObject gameObject)
        {
            return gameObject.GetComponent<PersistentObject>() != null;
        }

        /// <summary>
        /// Passing true adds at most one PersistentObject and keeps any that exist. Passing false
        /// calls Dispose on every PersistentObject on the object.
        /// </summary>
        public static void IsPersistent(this GameObject gameObject, bool value)
        {
            if (value)
            {
                gameObject.RequireComponent<PersistentObject>();
            }
            else
            {
                foreach (var persistent in gameObject.GetComponents<PersistentObject>())
                {
                    persistent.Dispose();
                }
            }
        }

        public static bool IsGlobal(this GameObject gameObject)
        {
            return gameObject.GetComponent<GlobalObject>() != null;
        }

        /// <summary>
        /// This follows the same pattern as IsPersistent: true ensures one GlobalObject, and false
        /// disposes all of them.
        /// </summary>
        public static void IsGlobal(this GameObject gameObject, bool value)
        {
            if (value)
            {
                gameObject.RequireComponent<GlobalObject>();
            }
            else
            {
                foreach (var global in gameObject.GetComponents<GlobalObject>())
                {
                    global.Dispose();
                }
            }
        }

        public static bool IsRegistered<T>(this GameObject gameObject) where T : RegisteredObject<T>
        {
            return gameObject.GetComponent<T>() != null;
        }

        /// <summary>
        /// T is constrained to RegisteredObject&lt;T&gt;, so the component added or disposed is the
        /// concrete subclass and not the base.
        /// </summary>
        public static void IsRegistered<T>(this GameObject gameObject, bool value) where T : RegisteredObject<T>
        {
            if (value)
            {
                gameObject.RequireComponent<T>();
            }
            else
            {
                foreach (var registered in gameObject.GetComponents<T>())
                {
                    registered.Dispose();
                }
            }
        }

        /// <summary>
        /// This is a plain type test, so it is false for a null target and for any object not
        /// implementing TRequirement.
        /// </summary>
        public static bool IsSatisfied<TRequirement>(this object target) where TRequirement : IRequirement
        {
            return target is TRequirement;
        }

        /// <summary>
        /// The null test goes through Unity's overloaded ==, so a destroyed component also counts
        /// as absent and a new one is added.
        /// </summary>
        public static T RequireComponent<T>(this GameObject gameObject) where T : Component
        {
            var component = gameObject.GetComponent<T>();
            if (component == null)
            {
                component = gameObject.AddComponent<T>();
            }
            return component;
        }

        public static T RequireComponent<T>(this Component component) where T : Component
        {
            return component.gameObject.RequireComponent<T>();
        }

        public static WeakReference<T> ToWeakReference<T>(this T target) where T : class
        {
            return new WeakReference<T>(target);
        }
    }
}
