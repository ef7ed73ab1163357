/*
 * Generic base that keeps a static list of live instances. Each instance adds itself on Awake and
 * removes itself on OnDestroy. Every closed type T gets its own list. An override of Awake or
 * OnDestroy must call base to keep its list correct.
 */
using System.Collections.Generic;

namespace Bellero
{
    public abstract class RegisteredObject<T> : BelleroBehaviour where T : RegisteredObject<T>
    {
        protected static readonly List<RegisteredObject<T>> registeredObjects = new List<RegisteredObject<T>>();

        protected virtual void Awake()
        {
            RegisteredObject<T>.registeredObjects.Add(this);
        }

        protected virtual void OnDestroy()
        {
            RegisteredObject<T>.registeredObjects.Remove(this);
        }
    }
}
