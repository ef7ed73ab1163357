/*
 * Once at start, assigns rQueue to the render queue of this object's renderer material and of each
 * direct child's renderer material.
 */
using UnityEngine;

namespace Next {
    public class RenderQueueSetting : MonoBehaviour {
        [SerializeField]
        int rQueue = 4000;

        private void
        Start () {
            GetComponent<Renderer> ().material.renderQueue = rQueue;

            Transform t = transform;
            for(int i = 0; i < t.childCount; i++) {
                t.GetChild(i).gameObject.GetComponent<Renderer> ().material.renderQueue = rQueue;
            }
        }
    }
}
