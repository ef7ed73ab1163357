/*
 * Shows the key item's number label and refreshes it through updateNumber, once on initialize and
 * again every frame through Unity's Update. Callers can toggle visibility directly or by quest
 * category.
 */
using UnityEngine;

namespace Next
{
    public partial class UIQuestHaveKeyItem : UniqueComponent<UIQuestHaveKeyItem>
    {
        [SerializeField]
        private UILabel numberLabel;

        private long oldItemCount = -1;

        public void SetActive(bool enable)
        {
            gameObject.SetActive(enable);
        }

        public void SetActive(Constant.Quest.Category category)
        {
            // Visible for every category except Multi and MultiRequest.
            SetActive(category != Constant.Quest.Category.Multi && category != Constant.Quest.Category.MultiRequest);
        }

        protected override void initialize()
        {
            updateNumber();
        }

        private void Update()
        {
            updateNumber();
        }
    }
}
