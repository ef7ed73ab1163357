/*
 * Drives the title screen UI. It shows the app version and, once a user key and a saved user ID
 * both exist, the player ID. It routes button taps to the mini game, the cache clear prompt, the
 * contact and terms pages, and account transfer. Transfer runs from OnTapInheriting through the
 * transfer window's confirm callback, which notifies the login flow and sends the request with
 * this object as listener; OnTransfer then shows a notice and asks the login flow to log in again.
 * IsShowingCacheClear is true only while the cache clear yes/no box waits for an answer.
 */
using Network;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// タイトルUI.
    /// </summary>
    public class UITitle : MyMonoBehaviour, TransferListener.IEventListener
    {
        /// <summary>バージョンラベル.</summary>
        [SerializeField] private UILabel appVersionLabel;
        /// <summary>プレイヤーIDラベル.</summary>
        [SerializeField] private UILabel userIdLabel;
        [SerializeField] private UIInheritingWindow inheritingWindow;
        [SerializeField] private Next.LoginFlow.LoginFlow loginFlow;

        /// <summary>
        /// キャッシュ削除確認中かどうか.
        /// </summary>
        public bool IsShowingCacheClear
        {
            get { return isShowingCacheClear; }
        }

        /// <summary>
        /// キャッシュ削除確認中かどうかのフラグ
        /// </summary>
        private bool isShowingCacheClear = false;

        /// <summary>
        /// Start()
        /// </summary>
        private void Start()
        {
            // References the scene leaves empty are found among the children by their field names, or made.
            ChildObjects.FindOrCreate(this, ref appVersionLabel, "appVersionLabel");
            ChildObjects.FindOrCreate(this, ref userIdLabel, "userIdLabel");
            ChildObjects.FindOrCreate(this, ref inheritingWindow, "inheritingWindow");
            ChildObjects.FindOrCreate(this, ref loginFlow, "loginFlow");
            // IDラベルを非表示にしておく
            userIdLabel.text = string.Empty;
            appVersionLabel.text = string.Format(Localization.Get("Label_Title_Ver"), NativePlugins.VersionInformation.ApplicationVersion);
        }

        /// <summary>
        /// Update()
        /// </summary>
        private void Update()
        {
            // The label is filled only when both the user key and a saved user ID exist. The empty
            // check keeps it from being reformatted every frame, and ResetUserIdLabel clears it so
            // it is refilled the next time these conditions hold.
            if (!string.IsNullOrEmpty(UniqueComponent<gv>.Instance.UserKey) && UniqueComponent<LocalSaveData>.Instance.HasValue(GameConfig.UserIdSaveKey))
            {
                if (userIdLabel.text == string.Empty)
                {
                    userIdLabel.text = string.Format(Localization.Get("Label_Title_ID"), UniqueComponent<LocalSaveData>.Instance.GetString(GameConfig.UserIdSaveKey));
                }
            }
        }

        /// <summary>
        /// ユーザーIDラベルをクリアします.
        /// </summary>
        public void ResetUserIdLabel()
        {
            userIdLabel.text = string.Empty;
        }

        /// <summary>ミニゲームタップイベント.</summary>
        public void OnTapMiniGame()
        {
            Navigator.Navigate("ActionMiniGame", null);
        }

        /// <summary>キャッシュ削除ボタンタップイベント</summary>
        public void OnTapCacheClear()
        {
            // The flag is set before the box opens and cleared in the finally block of its
            // callback, so it falls back to false even if the cache clear throws. No is the
            // default answer.
            isShowingCacheClear = true;
            UIMessageBox.Instance.YesNo(string.Empty, "Label_Title_CasheClear_Info", "Label_MessageBox_Yes", "Label_MessageBox_No", (UIMessageBox.Selected selected) =>
            {
                try
                {
                    if (selected == UIMessageBox.Selected.Yes)
                    {
                        this.loginFlow.OnClick_CasheClear();
                    }
                }
                finally
                {
                    this.isShowingCacheClear = false;
                }
            }, UIMessageBox.Selected.No, null);
        }

        /// <summary>
        /// 「お問い合わせ」がタップされたとき.
        /// </summary>
        public void OnTapContactUs()
        {
            Application.OpenURL("http://support.example/contact/faq_list/1732");
        }

        /// <summary>
        /// 「引き継ぎ」がタップされたとき.
        /// </summary>
        public void OnTapInheriting()
        {
            // The window passes the entered ID and password to OnInheritingWindowConfirm when
            // confirmed.
            this.inheritingWindow.Open(this.OnInheritingWindowConfirm);
        }

        /// <summary>
        /// 引き継ぎ通信後に呼ばれる
        /// </summary>
        /// <param name="response">レスポンス</param>
        public void OnTransfer(TransferResponse response)
        {
            // 受信OKメッセージ
            UIMessageBox.Instance.Ok(string.Empty, "Label_Transfer_Start", "Label_MessageBox_Ok", null, UIMessageBox.Selected.No, null, true);
            this.loginFlow.OnInherting_Relogin();
        }

        /// <summary>
        /// 引き継ぎ失敗したら呼ばれる
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void OnTransferFailed(string errorCode) { }

        public void OnTapTermsOfService()
        {
            UIWebViewWindow.Instance.Open("/web/html/a/tou.html", null);   
        }

        /// <summary>
        /// 引き継ぎウィンドウが確定したときのイベント
        /// </summary>
        private void OnInheritingWindowConfirm(UIInheritingWindow.InheritingData inhertingData)
        {
            // The login flow is notified before the request goes out, and this object receives the
            // result through OnTransfer.
            this.loginFlow.OnInherting();
            RequestHelper.Transfer(this, inhertingData.id, inhertingData.passward, new RequestOption.EnableFilter(), new RequestOption.SuppressMasterUpdate());
        }
    }
}
