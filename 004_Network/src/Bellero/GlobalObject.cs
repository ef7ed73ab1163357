/*
 * Component that keeps a static list of live instances. Each instance adds itself on Awake and
 * removes itself on OnDestroy.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bellero
{
    public sealed class GlobalObject : BelleroBehaviour
    {
        private static readonly List<GlobalObject> registeredObjects = new List<GlobalObject>();

        private GlobalObject()
        {
        }

        private void Awake()
        {
            registeredObjects.Add(this);
        }

        private void OnDestroy()
        {
            registeredObjects.Remove(this);
        }

        public static IEnumerable<UnityEngine.GameObject> gameObjects
        {
            // The query is deferred and read when enumerated. Distinct removes repeats when one
            // GameObject carries several GlobalObject components.
            get { return registeredObjects.Select(x => x.gameObject).Distinct<UnityEngine.GameObject>(); }
        }
    }
}
