/*
 * Floating info plate for one enemy. Initialize fills the fixed parts (element and job icons,
 * level and name) from the CharacterCtrl. UpdateLoop is called from outside each frame and
 * refreshes visibility, sort order, the HP and active-time gauges and the screen position. When
 * the enemy is null or dying, UpdateLoop destroys the plate's GameObject, and DeadEnemy makes sure
 * that happens only once. CheckTargetEnemy shows the arrow on the plate whose enemy is the current
 * target and plays the entry tweens; OnFinishFocusTargetTween then starts the looping arrow
 * tweens. OnInfoButtonClick passes a tap to the enemy selector unless a condition blocks it.
 */
using UnityEngine;

namespace Next
{
    public class UiSimpleEnemyInfo : MonoBehaviour
    {
        public CharacterCtrl Enemy { get; private set; }

        [SerializeField]
        private UIPanel panel;

        [SerializeField]
        private UISprite background;

        [SerializeField]
        private UISprite elementIcon;

        [SerializeField]
        private UISprite jobIcon;

        [SerializeField]
        private UILabel enemyName;

        [SerializeField]
        private UILabel hpValue;

        [SerializeField]
        private UISprite hpGauge;

        [SerializeField]
        private UISprite activeGauge;

        [SerializeField]
        private UiEnchantIconCreator enchantIconCreator;

        [SerializeField]
        private GameObject targetArrow;

        [SerializeField]
        private TweenPosition[] targetArrowTweens;

        [SerializeField]
        private TweenPosition[] targetArrowLoopTweens;

        public void Initialize(CharacterCtrl enemy)
        {
            this.Enemy = enemy;
            // Forces a white tint but keeps the background's current alpha.
            this.background.color = new Color(1f, 1f, 1f, this.background.color.a);
            // The element enum's integer value is put into Constant.AttributeIconFormat to build
            // the sprite name.
            this.elementIcon.spriteName = string.Format(Constant.AttributeIconFormat, (int)this.Enemy.Status.Element);
            string base_name = string.Empty;
            // Monster-based enemies get one of two fixed job sprites, chosen by the boss flag.
            // Other enemies get a weapon frame sprite, e.g. weapon value 3 gives
            // "A_UI_Cmn_Icon_WeaponFrame_03" through the {0:d2} padding.
            if(this.Enemy.Status.BaseType == Constant.BaseModelType.Monster)
            {
                if(this.Enemy.EnemyProperty.IsBoss)
                {
                    base_name = "A_UI_Battle_Job_Enemy_02";
                }
                else
                {
                    base_name = "A_UI_Battle_Job_Enemy_01";
                }
            }
            else
            {
                base_name = string.Format(BaseSpriteName, (int)this.Enemy.Status.Weapon);
            }
            this.jobIcon.spriteName = base_name; 
            this.targetArrow.SetActive(false);
            this.enemyName.text = string.Format("Lv{0} {1}", this.Enemy.Status.Level, this.Enemy.Status.Name);
            this.enemyName.color = Color.white;
            this.enchantIconCreator.Setup(this.Enemy.Status);
            // Clears the flag that DeadEnemy uses so the plate is destroyed only once.
            IsDead = false;
        }

        public void UpdateLoop()
        {
            // The plate is hidden by setting panel alpha to 0, not by deactivating it. This
            // happens in the DataDrain, SyncDataDrain and Result phases, or when either
            // RengekiState slot reports IsRengekiFinish. The rest of UpdateLoop still runs while
            // hidden.
            bool isVisible = true;
            if(PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain)
            {
                isVisible = false;
            }
            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.SyncDataDrain)
            {
                isVisible = false;
            }
            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Result)
            {
                isVisible = false;
            }
            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[0] != null
                && BattleOptionSetting.Instance.AutoBattle.RengekiState[0].IsRengekiFinish)
            {
                isVisible = false;
            }
            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[1] != null
                && BattleOptionSetting.Instance.AutoBattle.RengekiState[1].IsRengekiFinish)
            {
                isVisible = false;
            }

            this.panel.alpha = isVisible ? 1f : 0;
            // sortingOrder is written only when it differs from SortOrder, which ChangeSortOrder
            // sets.
            if (this.panel.sortingOrder != this.SortOrder)
            {
                this.panel.sortingOrder = this.SortOrder;
            }

            // Returns before the gauge updates, so a dying enemy's bars keep their last values
            // until Destroy removes the object at the end of the frame.
            if(this.Enemy == null || this.Enemy.Status.IsDying)
            {
                DeadEnemy();
                return;
            }

            // HP 250 of MaxValue 1000 gives a fill of 0.25.
            this.hpGauge.fillAmount = (!this.Enemy.Status.IsDying) ? Mathf.InverseLerp(0, this.Enemy.Status.HP.MaxValue, this.Enemy.Status.HP.Value) : 0;

            // currentHp starts at -1, so the label is written on the first update; after that it
            // is rewritten only when HP differs from the cached value.
            if(this.currentHp != this.Enemy.Status.HP.Value)
            {
                this.hpValue.text = this.Enemy.Status.HP.Value.ToString();
                this.currentHp = this.Enemy.Status.HP.Value;
            }

            // Active time 3 of a maximum of 4 gives a fill of 0.75, clamped to 0–1.
            this.activeGauge.fillAmount = Mathf.InverseLerp(0f, (float)this.Enemy.ActiveTimer.ActiveTimeMax, (float)this.Enemy.ActiveTimer.ActiveTime);
            // Follows the enemy's initial position converted to UI space, moved down 30 units by
            // offsetHeight.
            this.transform.localPosition = CharacterTargeting.GetUiLocalPosition(Enemy.InitialPositon) + this.offsetHeight;
        }

        public void ChangeSortOrder(int sortOrder)
        {
            this.SortOrder = sortOrder;
        }

        /// <summary>
        /// The arrow is hidden when the plate's enemy, the target, or a dying enemy makes a match
        /// meaningless. Otherwise the match is tested by comparing GameObjects.
        /// </summary>
        public void CheckTargetEnemy(CharacterCtrl target)
        {
            if(this.Enemy == null || target == null || this.Enemy.Status.IsDying)
            {
                if (this.targetArrow.activeSelf)
                {
                    this.targetArrow.SetActive(false);
                }
                return;
            }

            var isActive = target.gameObject == this.Enemy.gameObject;
            if (this.targetArrow.activeSelf != isActive)
            {
                this.targetArrow.SetActive(isActive);
                // On any change, the loop tweens are stopped and moved back to zero. The entry
                // tweens restart only when the arrow becomes visible.
                for(int i = 0; i < this.targetArrowLoopTweens.Length; ++i)
                {
                    this.targetArrowLoopTweens[i].enabled = false;
                    this.targetArrowLoopTweens[i].transform.localPosition = Vector3.zero;
                }
                if (isActive)
                {
                    for (int i = 0; i < this.targetArrowTweens.Length; ++i)
                    {
                        this.targetArrowTweens[i].ResetToBeginning();
                        this.targetArrowTweens[i].Play(true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the entry tween. Each loop tween is restarted from the zero position with a
        /// 0.2 second delay.
        /// </summary>
        public void OnFinishFocusTargetTween()
        {
            for (int i = 0; i < this.targetArrowLoopTweens.Length; ++i)
            {
                this.targetArrowLoopTweens[i].enabled = true;
                this.targetArrowLoopTweens[i].transform.localPosition = Vector3.zero;
                this.targetArrowLoopTweens[i].delay = 0.2f;
                this.targetArrowLoopTweens[i].ResetToBeginning();
                this.targetArrowLoopTweens[i].PlayForward();
            }
        }

        /// <summary>
        /// Taps are ignored for a missing or dying enemy, during an arena History battle, or while
        /// SkillState.IsExistsSkillPlayer is true.
        /// </summary>
        public void OnInfoButtonClick()
        {
            if(this.Enemy == null || this.Enemy.Status.IsDying)
            {
                return;
            }

            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena
                && ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
            {
                return;
            }

            if(SkillState.IsExistsSkillPlayer)
            {
                return;
            }

            BattleUtility.Instance.EnemySelector.SelectTarget(this.Enemy);
        }

        /// <summary>
        /// UpdateLoop keeps calling this until the object is actually removed, so the flag keeps
        /// Destroy from being issued again.
        /// </summary>
        private void DeadEnemy()
        {
            if (IsDead)
            {
                return;
            }
            IsDead = true;
            Destroy(gameObject);
        }

        private bool IsDead;

        /// <summary>
        /// Applied to the panel by UpdateLoop; ChangeSortOrder replaces it.
        /// </summary>
        private int SortOrder = 1;

        private int currentHp = -1;

        private Vector3 offsetHeight = new Vector3(0, -30, 0);

        /// <summary>
        /// {0:d2} pads the weapon number to two digits.
        /// </summary>
        private readonly string BaseSpriteName = "A_UI_Cmn_Icon_WeaponFrame_{0:d2}";
    }
}
