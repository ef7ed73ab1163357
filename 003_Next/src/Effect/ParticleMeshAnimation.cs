/*
 * Deforms a particle system's mesh each frame by per-axis scale curves around a pivot. Awake keeps
 * the renderer's original mesh and gives the renderer a copy. LateUpdate then reads the original
 * vertices, shifts them by the negative pivot, scales them by curve values sampled at animTime
 * divided by start lifetime, and writes them into the copy. OnDestroy removes the copy.
 */
using UnityEngine;

namespace Next.Effect {
    [RequireComponent(typeof(ParticleSystem))]
    public class ParticleMeshAnimation : MonoBehaviour {
        [SerializeField]
        AnimationCurve ScaleCurveX;
        [SerializeField]
        AnimationCurve ScaleCurveY;
        [SerializeField]
        AnimationCurve ScaleCurveZ;
        public Vector3 PivotPosition;

        Matrix4x4 moveMatrix, scaleMatrix;
        Vector3[] vertex;
        float animTime = 0;
        ParticleSystem particle;
        ParticleSystemRenderer pRenderer;
        Mesh particleMesh;
        bool isEffectEnabled = false;

        void Awake () {
            particle = GetComponent<ParticleSystem>();
            pRenderer = GetComponent<Renderer>() as ParticleSystemRenderer;
            // Without a ParticleSystemRenderer there is no mesh to edit, so the component disables
            // itself.
            if (pRenderer == null) {
                enabled = false;
                return;
            }
            particleMesh = pRenderer.mesh;
            // The original stays in particleMesh and is never written, so each frame starts from
            // unmodified vertices instead of rescaling the previous result.
            pRenderer.mesh = Instantiate<Mesh>(pRenderer.mesh);
            vertex = new Vector3[particleMesh.vertexCount];
            var moveVec = -PivotPosition;
            moveMatrix = Matrix4x4.identity;
            // Column 3 holds the translation; with pivot (0,1,0), vertex (0,1,0) maps to the
            // origin before scaling.
            moveMatrix.SetColumn(3, new Vector4(moveVec.x, moveVec.y, moveVec.z, 1));
            animTime = 0;
            isEffectEnabled = true;
        }

        void OnDestroy () {
            if (pRenderer != null) {
                // Only a mesh whose name contains "clone" (as Instantiate names copies) is
                // destroyed.
                if (pRenderer.mesh.name.ToLower().Contains("clone")) {
                    Destroy(pRenderer.mesh);
                }
                pRenderer.mesh = null;
            }
        }

        void LateUpdate () {
            if (!isEffectEnabled) {
                return;
            }
            if (!particle.isPlaying) {
                // This frame still runs, so the final state is written once more before updates
                // stop.
                isEffectEnabled = false;
            }
            vertex = particleMesh.vertices;

            // Within the duration the system's own time is used; after that, frame time keeps
            // accumulating.
            animTime = particle.time < particle.duration ? particle.time : animTime + Time.deltaTime;
            float rate = animTime/particle.startLifetime;
            scaleMatrix[0,0] = ScaleCurveX.Evaluate(rate);
            scaleMatrix[1,1] = ScaleCurveY.Evaluate(rate);
            scaleMatrix[2,2] = ScaleCurveZ.Evaluate(rate);
            // Only the diagonal is set; the remaining entries keep their zero defaults.
            scaleMatrix[3,3] = 1;

            for (int i = 0,n = vertex.Length; i < n; i++) {
                var v = vertex[i];
                // The pivot shift is applied first, then the scale.
                var temp = scaleMatrix * moveMatrix * new Vector4(v.x, v.y, v.z, 1);
                vertex[i] = new Vector3(temp.x, temp.y, temp.z);
            }

            pRenderer.mesh.vertices = vertex;
        }

        void Reset () {
            // Each curve defaults to a linear ramp from 0 to 1.
            ScaleCurveX = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            ScaleCurveY = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            ScaleCurveZ = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            PivotPosition = new Vector3(0, 0, 0);
        }
    }
}
