/*
 * Each frame, once the parent scroll view has dropped more than half an item below its starting
 * height and no item is being pressed, sets its drag amount to zero, snapping it back to the
 * start.
 */
using UnityEngine;

namespace Next
{
    public class ScrollViewAlignTop : MonoBehaviour {
        private Vector3 initSVPos;
        private UIScrollView scView;
        private UIWrapContent WrapContent;
        void Awake(){
            WrapContent = GetComponent<UIWrapContent> ();
            scView = GetComponentInParent<UIScrollView> ();
            // Captured once in Awake as the reference that Update compares against.
            initSVPos = scView.transform.localPosition;

        }
        void Update(){
            if(initSVPos.y - scView.transform.localPosition.y > WrapContent.itemSize/2){
                bool hasPressed = false;
                BoxCollider[] colliders = WrapContent.GetComponentsInChildren<BoxCollider>();
                foreach (BoxCollider col in colliders) {
                    // A single pressed item collider is enough to block the reset.
                    hasPressed |= UICamera.IsPressed (col.gameObject);
                }
                if (!hasPressed) {
                    WrapContent.transform.parent.GetComponent<UIScrollView> ().SetDragAmount (0, 0, false);
                }
            }
        }
    }
}
