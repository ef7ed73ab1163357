/*
 * Unity component base whose Dispose destroys this component via Unity's Destroy.
 */
using System;
using UnityEngine;

namespace Bellero {
    public class BelleroBehaviour : MonoBehaviour, IDisposable {
        protected BelleroBehaviour() {
        }

        virtual public void Dispose() {
            Destroy(this);
        }
    }
}
