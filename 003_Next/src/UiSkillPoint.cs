/*
 * Draws a five-slot skill point gauge from CostPoint, NowPoint and RecoverTime, which are set from
 * outside. Each Update calls SetPoint. For every slot, SetPoint shows either the cost row (slots
 * below CostPoint) or the main row (the rest), then sets fill and visibility. Full slots are added
 * to their row's TweenAlphaInChildren list so they blink, and they are removed from it when no
 * longer full.
 */
using System.Collections.Generic; // List
using UnityEngine;
using Next.BattleViewUtility;

namespace Next
{
    public class UiSkillPoint : MonoBehaviour
    {
        /// <summary>
        /// Slot count; every sprite array and the width table need this many entries.
        /// </summary>
        private static readonly int skillGaugeMax = 5;
        public int CostPoint
        {
            get
            {
                return this.costPoint;
            }

            set
            {
                // The width comes from RefBaseSpriteWidth[value - 1], so value must be 1 to 5,
                // e.g. 3 gives width 85.
                RefBaseSprite.width = RefBaseSpriteWidth[value - 1];
                this.costPoint = value;
            }
        }

        public int NowPoint
        {
            get
            {
                return this.nowPoint;
            }

            set
            {
                this.nowPoint = value;
            }
        }

        /// <summary>
        /// Used directly as the fillAmount of the slot at index nowPoint, the slot that is
        /// recovering.
        /// </summary>
        public float RecoverTime
        {
            get
            {
                return this.recoverTime;
            }

            set
            {
                this.recoverTime = value;
            }
        }

        [SerializeField]
        private UISprite RefBaseSprite;

        [SerializeField]
        private GameObject RefNormalPointRoot;

        [SerializeField]
        private GameObject RefAddPointRoot;

        // ゲージ本来の表示
        [System.Serializable]
        public class SkillPointSprite
        {
            public TweenAlphaInChildren RefTweenAlpha;

            public UISprite[] RefPoint = new UISprite[skillGaugeMax];

            public UISprite[] RefFullPoint = new UISprite[skillGaugeMax];

            public UIWidget[] RefParentWidget = new UIWidget[skillGaugeMax];
        }

        [SerializeField]
        private SkillPointSprite MainSprite = new SkillPointSprite();
        [SerializeField]
        private SkillPointSprite CostSprite = new SkillPointSprite();

        /// <summary>
        /// Base sprite widths for costs 1 to 5.
        /// </summary>
        [SerializeField]
        private int[] RefBaseSpriteWidth = { 35, 60, 85, 110, 135 };

        /// <summary>
        /// 必要なゲージ数
        /// </summary>
        private int costPoint = 0;

        private int nowPoint = 0;

        private float recoverTime = 0;

        /// <summary>
        /// Enables every sprite at start; SetPoint then manages their visibility through
        /// SetEnableInOpposite.
        /// </summary>
        private void Start() {
            for(int i = 0;i < skillGaugeMax;i++) {
                MainSprite.RefPoint[i].enabled = true;
                MainSprite.RefFullPoint[i].enabled = true;
                CostSprite.RefPoint[i].enabled = true;
                CostSprite.RefFullPoint[i].enabled = true;
            }
        }

        protected void Update() {
            SetPoint();
        }

        /// <summary>
        /// ゲージ表示更新
        /// </summary>
        public void SetPoint() {
            for(var i = 0;i < skillGaugeMax;i++) {
                // コスト表示
                if(i<CostPoint) {
                    SetActiveParentObj(CostSprite.RefParentWidget[i], true);
                    SetActiveParentObj(MainSprite.RefParentWidget[i], false);

                    if(nowPoint<CostPoint) {
                        CostSprite.RefPoint[i].fillAmount = (i == nowPoint) ? recoverTime : 1;
                        CostSprite.RefPoint[i].SetEnableInOpposite((i <= nowPoint));

                        SetEnableFullPointSprite(CostSprite, i, false);
                    } else {
                        CostSprite.RefPoint[i].fillAmount = 1;
                        CostSprite.RefPoint[i].SetEnableInOpposite(true);

                        SetEnableFullPointSprite(CostSprite, i, true);
                    }
                } else {
                    // 通常表示
                    SetActiveParentObj(CostSprite.RefParentWidget[i], false);
                    SetActiveParentObj(MainSprite.RefParentWidget[i], true);

                    // 未回復or未発現
                    if(nowPoint < CostPoint || nowPoint<i) {
                        MainSprite.RefPoint[i].SetEnableInOpposite(false);
                        SetEnableFullPointSprite(MainSprite, i, false);
                    } else {
                        MainSprite.RefPoint[i].SetEnableInOpposite(true);
                        MainSprite.RefPoint[i].fillAmount = (i == nowPoint) ? recoverTime : 1;
                        SetEnableFullPointSprite(MainSprite, i, i != nowPoint);
                    }
                }
            }
        }

        /// <summary>
        /// ゲージの回復部分の厚みを表示するか
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="IsActive"></param>
        private void SetActiveParentObj(UIWidget Parent, bool IsActive) {
            Parent.SetEnableInOpposite(IsActive);
        }

        /// <summary>
        /// ゲージがいっぱいまで溜まったときに表示する点滅スプライトの表示切り替え
        /// </summary>
        /// <param name="SkillPoint"></param>
        /// <param name="Index"></param>
        /// <param name="IsActive"></param>
        private void SetEnableFullPointSprite(SkillPointSprite SkillPoint, int Index, bool IsActive) {
            var FullPointSprite = SkillPoint.RefFullPoint[Index];

            if(IsActive) {
                // 点滅対象内に含まれていなければ追加
                if(!SkillPoint.RefTweenAlpha.rectList.Contains(FullPointSprite)) {
                    FullPointSprite.SetEnableInOpposite(IsActive);
                    SkillPoint.RefTweenAlpha.rectList.Add(FullPointSprite);
                }
            } else {
                // 点滅対象内に含まれていたら消去
                if(SkillPoint.RefTweenAlpha.rectList.Contains(FullPointSprite)) {
                    FullPointSprite.SetEnableInOpposite(IsActive);
                    SkillPoint.RefTweenAlpha.rectList.Remove(FullPointSprite);
                }
            }
        }
    }
}
