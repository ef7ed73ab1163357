/*
 * Party thumbnail that shows a hide mask, a special-skill badge and a "not set" placeholder, and
 * passes its clicks to the hide setting window given through SetManager. The window decides
 * whether a click changes IsHide; the thumbnail only mirrors that flag in its mask objects.
 */
namespace Next
{
    using UnityEngine;
    using UnityEngine.Events;
    using Network;

    /// <summary>
    /// 【真・闘技場】【G10】非表示ユニットサムネイルクラス
    /// </summary>
    public class UIArenaPartyThumbnail : UIThumbnail
    {
        /// <summary>
        /// 必殺スキルのアイコンオブジェクト
        /// </summary>
        [SerializeField]
        private GameObject specialSkillIcon;

        /// <summary>
        /// ハイドマスクオブジェクト
        /// </summary>
        [SerializeField]
        private GameObject hideMask;

        /// <summary>
        /// ハイドマスク発光オブジェクト
        /// </summary>
        [SerializeField]
        private GameObject hideMaskLight;

        /// <summary>
        /// 未設定テキストオブジェクト
        /// </summary>
        [SerializeField]
        private GameObject notSetText;

        /// <summary>
        /// 非表示状態
        /// </summary>
        private bool isHide = false;

        /// <summary>
        /// マネージャーにデータを渡すためのウィンドウオブジェクト
        /// </summary>
        private UIArenaPartyHideSettingWindow manager = null;

        /// <summary>
        /// 非表示状態
        /// </summary>
        public bool IsHide
        {
            get
            {
                return this.isHide;
            }
            set
            {
                // The mask and its glow are set on every assignment, even to the same value, so
                // the visuals always match the stored flag.
                this.hideMask.SetActive(value);
                this.hideMaskLight.SetActive(value);
                this.isHide = value;
            }
        }

        /// <summary>
        /// 必殺スキルのアイコンが表示されているか
        /// </summary>
        public void SetSpecialSkillIconState(bool isActive)
        {
            this.specialSkillIcon.SetActive(isActive);
        }

        /// <summary>
        /// アイコンの表示状態を設定します
        /// </summary>
        /// <param name="isVisble">表示するかどうか</param>
        public void SetIconVisibility(bool isVisble)
        {
            // The placeholder is always the opposite of the inherited item icon: false hides the
            // icon and shows the "not set" text.
            this.notSetText.SetActive(!isVisble);
            this.itemIcon.gameObject.SetActive(isVisble);
        }

        /// <summary>
        /// サムネイル押下時
        /// </summary>
        public void OnClickThumbnail()
        {
            // Clicks before SetManager has been called are ignored; the window registers itself in
            // its Start.
            if (this.manager != null)
            {
                this.manager.ChangeHideState(this);
            }
        }

        /// <summary>
        /// マネージャーの登録
        /// </summary>
        /// <param name="manager">登録するマネージャーオブジェクト</param>
        public void SetManager(UIArenaPartyHideSettingWindow manager)
        {
            this.manager = manager;
        }
    }
}
