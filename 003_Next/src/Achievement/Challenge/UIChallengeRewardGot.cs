using System;

using UnityEngine;


namespace Next.Achievement.Challenge
{
    /// <summary>
    /// UI challenge reward got.
    /// 報酬受取ポップアップ
    /// </summary>
    /// 
    public sealed class UIChallengeRewardGot : UIPopupBase
    {
        /// <summary>
        /// 報酬アイテムの名前を表示するラベル
        /// </summary>
        /// 
        [SerializeField]
        private UILabel labelForRewardItemName;

        private Action onClose;

        /// <summary>
        /// Open the specified RewardItemName and OnClose.
        /// オープン
        /// </summary>
        /// <param name="RewardItemName">Reward item name. 報酬アイテムの名前</param>
        /// <param name="OnClose">On close. クローズした時に実行されるイベントハンドラ</param>
        /// 
        public void Open(string RewardItemName, Action OnClose)
        {
            // The label is written before the base open, so the popup never appears with the
            // previous name.
            this.labelForRewardItemName.text = RewardItemName;

            this.onClose = OnClose;

            base.PopupOpen();
        }

        /// <summary>
        /// Close this instance.
        /// クローズ
        /// </summary>
        /// 
        public void Close()
        {
            // Unlike UIChallengeAchieved, Close does not invoke the handler here. Only the OK
            // button path does.
            base.PopupClose();
        }

        /// <summary>
        /// "OK" ボタンを押したら登録するイベントハンドラ
        /// </summary>
        public void OnClick_Close()
        {
            this.Close();
            // Runs after the popup has closed. Exceptions from the handler are swallowed by
            // CallOnClose.
            this.CallOnClose();
        }

        private void CallOnClose()
        {
            if (this.onClose != null)
            {
                try { this.onClose(); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Popups the open.
        /// ダメ *実装しません
        /// </summary>
        /// 
        public override void PopupOpen()
        {
            throw new NotSupportedException("With UIChallengeAchieved.Open()");
        }

        /// <summary>
        /// Popups the close.
        /// ダメ *実装しません
        /// </summary>
        /// 
        public override void PopupClose()
        {
            throw new NotSupportedException("With UIChallengeAchieved.Close()");
        }
    }
}
