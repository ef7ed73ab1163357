/*
 * Component that calls DontDestroyOnLoad from Awake, so its object survives scene loads.
 */
using UnityEngine;

namespace Bellero
{
    public sealed class PersistentObject : BelleroBehaviour
    {
        private PersistentObject()
        {
        }

        private void Awake()
        {
            DontDestroyOnLoad(this);
        }
    }
}
