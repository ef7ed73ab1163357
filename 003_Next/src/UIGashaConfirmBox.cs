/*
 * Shows the gacha draw confirmation popup and reports the player's choice. Open fills one of two
 * layouts: a free-draw line, or paid-draw lines for cost, current holding, holding after purchase
 * and a confirm line. SetPayTypeLabel enables only the labels of the chosen layout. The handler
 * given to Open is stored, and the Yes, No and Close callbacks pass it their choice after the
 * popup closes.
 */
using UnityEngine;

namespace Next
{
    public class UIGashaConfirmBox : UIPopupBase
    {
        public delegate void ClickEventHandler(Selected selected);

        public enum Selected
        {
            Yes,
            No,
            Close,
        }

        /// <summary>
        /// NGUI colour tag put in front of every text this popup writes, so all of its labels share
        /// one text colour.
        /// </summary>
        public const string Default_Text_Color = "[4b3000]";

        [SerializeField]
        private UILabel caption;
        [SerializeField]
        private UILabel gashaCost;
        [SerializeField]
        private UILabel currentItem;
        [SerializeField]
        private UILabel afterPurchaseItem;
        [SerializeField]
        private UILabel confirm;
        [SerializeField]
        private UILabel freeConfirm;

        private Selected defaultSelect;

        /// <summary>
        /// Stored by Open and invoked on each close. It may be null; then closing only hides the
        /// popup.
        /// </summary>
        private ClickEventHandler Handler { get; set; }
        private string Caption { get { return caption.text; } set { caption.text = value; } }
        private string GashaCost { get { return gashaCost.text; } set { gashaCost.text = value; } }
        private string CurrentItem { get { return currentItem.text; } set { currentItem.text = value; } }
        private string AfterPurchaseItem { get { return afterPurchaseItem.text; } set { afterPurchaseItem.text = value; } }
        private string Confirm { get { return confirm.text; } set { confirm.text = value; } }
        private string FreeConfirm { get { return freeConfirm.text; } set { freeConfirm.text = value; } }

        /// <summary>
        /// ガシャ確認画面のオープン処理
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="gashaNumberOfTimes"></param>
        /// <param name="needItemName"></param>
        /// <param name="cost"></param>
        /// <param name="currentNumber"></param>
        /// <param name="noPayFlg"></param>
        /// <param name="handler"></param>
        public void Open(string caption, long gashaNumberOfTimes, string needItemName, long cost, int currentNumber, long noPayFlg, ClickEventHandler handler = null)
        {
            PopupOpen();

            Caption = caption;
            Handler = handler;
            defaultSelect = Selected.No;

            // Passes true for a paid draw (noPayFlg other than 1), which shows the four cost
            // labels and hides the free-draw line. A value of 1 does the opposite.
            SetPayTypeLabel(noPayFlg != 1);
            if (noPayFlg == 1)
            {
                // 無料ガシャの場合
                FreeConfirm = Default_Text_Color + Localization.Get("Label_Gasha_Free_Confirm");
                // The cost labels keep whatever text they held before, but SetPayTypeLabel has
                // already hidden them.
                return;
            }

            GashaCost = Default_Text_Color + Localization.Format("Label_Gasha_Cost", needItemName, cost);
            CurrentItem = Default_Text_Color + Localization.Format("Label_Gasha_Current_Item", needItemName, currentNumber);
            // Holding after purchase is currentNumber minus cost: 50 held and a cost of 30 shows
            // 20. The result is not clamped at zero.
            AfterPurchaseItem = Default_Text_Color + Localization.Format("Label_Gasha_After_Purchase_Item", needItemName, currentNumber - cost);

            // 複数回あたりを回すテキスト場合
            if (gashaNumberOfTimes > 1)
            {
                // A count of 10 puts 10 into the multiple-draw text. Counts of 1 or less fall
                // through to the single confirm text below.
                Confirm = Default_Text_Color + Localization.Format("Label_Gasha_Multiple_Confirm", gashaNumberOfTimes);
                return;
            }
            Confirm = Default_Text_Color + Localization.Get("Label_Gasha_Confirm");
        }

        /// <summary>
        /// spフラグの場合有料表示、そうでない場合は無料表示にして下さい
        /// </summary>
        /// <param name="noPayFlg"></param>
        private void SetPayTypeLabel(bool noPayFlg)
        {
            gashaCost.enabled = noPayFlg;
            currentItem.enabled = noPayFlg;
            afterPurchaseItem.enabled = noPayFlg;
            confirm.enabled = noPayFlg;

            freeConfirm.enabled = !noPayFlg;
        }

        private void Close(Selected selected)
        {
            // PopupClose is called before the handler, so the handler receives the choice only
            // after the close request.
            PopupClose();
            if (Handler == null)
            {
                return;
            }
            Handler(selected);
        }

        public void OnClickYes()
        {
            Close(Selected.Yes);
        }

        public void OnClickNo()
        {
            Close(Selected.No);
        }

        public void OnClickClose()
        {
            Close(Selected.Close);
        }

        public override void OnBackButtonPressed()
        {
            // The back button counts as No, not as Close.
            OnClickNo();
        }
    }
}
