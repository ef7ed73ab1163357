/*
 * Turns a long press on an equipment icon into opening the equipment detail page. Update adds
 * frame time while the icon is held and not dragged. Once CleckTime passes, it records the
 * equipment from this object's IEquipmentFusion component with fusion disabled and asks
 * gashaPageChanger to open the detail page by its id.
 */
using UnityEngine;
using EquipmentFusion;
using Next;

namespace Next
{
    public class UIGashaEquipmentIconButton : EquipmentFusionResult {

        /// <summary>
        /// Hold time in seconds before the detail page opens.
        /// </summary>
        public float CleckTime = 1;
        [SerializeField]
        private UIGashaPageChanger gashaPageChanger;

        private float time;
        private bool isDown;
        private bool isDrag;

        private void Awake()
        {
        }
        private void Start ()
        {
            isDown = false;
        }

        // Touch Down ボタンを押してしばらくしてタップの指を離さなかった場合--------
        private void Update()
        {
            if (isDown && !isDrag)
            {
                time += Time.deltaTime;

                if (time > CleckTime)
                {
                    IEquipmentFusion fusion = gameObject.GetComponent(typeof(IEquipmentFusion)) as IEquipmentFusion;
                    TargetEquipment = fusion.GetData();
                    FusionStatus = (long)Constant.EquipmentFusionStatus.Fusion_Disable;

                    gashaPageChanger.ChangeEquipmentDetailPage(fusion.GetData().Id);

                    // reset
                    time = 00;
                }
            }
            else
                time = 0;
        }

        void OnPress(bool isDown)
        {
            this.isDown = isDown;
        }

        void OnDragStart()
        {
            isDrag = false;
        }

        void OnDrag(Vector2 delta)
        {
            // Movement under 1 unit still counts as a press. Larger movement stops the timer and
            // Update sets it back to 0.
            if (delta.magnitude >= 1)
            {
                isDrag = true; 
            }
        }

        void OnDragEnd()
        {
            isDrag = false;
        }
    }
}
