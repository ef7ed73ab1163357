/*
 * Multiplies a particle system's start size by one axis of this object's world (lossy) scale.
 * Start finds the system, searching children when none is assigned, and records its original start
 * size. When not dynamic, the size is applied once and the component removes itself; otherwise
 * Update reapplies it every frame.
 */
using UnityEngine;

namespace Next.Effect {
    public class ParticleLossyScale : MonoBehaviour {
        private enum ReferenceAxis {
            X,
            Y,
            Z
        }

        [SerializeField]
        private UnityEngine.ParticleSystem refParticleSystem;
        [SerializeField]
        private ReferenceAxis scaleTarget;
        [SerializeField]
        private bool isDynamic;

        private float baseSize;

        private void
        Start () {
            if (refParticleSystem == null) {
                refParticleSystem = GetComponentInChildren<UnityEngine.ParticleSystem> ();
                if (refParticleSystem == null) {
                    // With no particle system found, the component removes itself and never scales
                    // anything.
                    UnityEngine.Object.Destroy (this);
                    return;
                }
            }

            // Every later size is computed from this stored original, so scaling never compounds:
            // base 2 with lossy x 0.5 gives 1 each frame, not 0.5 then 0.25.
            baseSize = refParticleSystem.startSize;

            if (!isDynamic) {
                refParticleSystem.startSize = baseSize * GetLossyScale ();
                // Clearing the reference makes Update return early until the deferred Destroy
                // takes effect.
                refParticleSystem = null;
                UnityEngine.Object.Destroy (this);
            }
        }

        private void
        Update () {
            if (refParticleSystem == null) return;
            refParticleSystem.startSize = baseSize * GetLossyScale ();
        }

        private float GetLossyScale () {
            switch (scaleTarget) {
                case ReferenceAxis.X:
                    return transform.lossyScale.x;
                case ReferenceAxis.Y:
                    return transform.lossyScale.y;
                case ReferenceAxis.Z:
                // Any value outside X and Y falls back to the Z axis.
                default:
                    return transform.lossyScale.z;
            }
        }
    }
}
