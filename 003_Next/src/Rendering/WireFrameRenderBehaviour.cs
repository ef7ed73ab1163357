/*
 * Unless autoStart is cleared, Start hands the inspector-assigned target to ChangeWireFrame, which
 * records it and converts its meshes to wireframe lines.
 */
namespace Next.Rendering
{
    using UnityEngine;

    public class WireFrameRenderBehaviour : MonoBehaviour
    {
        [SerializeField]
        private GameObject target;

        [SerializeField]
        private bool autoStart = true;

        private void Start()
        {
            if (!autoStart)
            {
                return;
            }

            ChangeWireFrame(target);
        }

        public void ChangeWireFrame(GameObject target)
        {
            this.target = target;
            // Passing true also converts renderers on inactive children.
            this.target.ToWireFrame(true);
        }
    }
}
