/*
 * Drives the assistant HUD in single battles: a cool-time gauge with a dark fill overlay, a plain
 * or pulsing face icon, a slider thumb effect and the button's enabled state. Setup registers with
 * SingleBattleParty's AssistantEntry and sets isSetup, and Update does nothing until that has
 * happened. Each frame Update either forces a greyed, locked look when AssistantButtonMode(true)
 * is in effect, or calls UpdateCoolDown, which derives everything from the entry's CoolTime and
 * LeaveTime. The entry and leave notifications flip the face effect and play coolTimeTween one way
 * or the other. isInterval, set on leave and cleared when cool time reaches zero, blocks clicks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 副官の残り時間を表示するクラス
    /// </summary>
    public class UiAssistant : MonoBehaviour, BattleAssistantEntry.IEventListener
    {
        /// <summary> 顔表示エフェクト. </summary>
        [SerializeField]
        private GameObject faceIconActiveGauge;
        /// <summary> 発動待機時間. </summary>
        [SerializeField]
        private UISlider intervalGauge;
        /// <summary> 顔アイコンを黒にするスプライト. </summary>
        [SerializeField]
        private UISprite disableSprite;
        /// <summary> 副官ボタン. </summary>
        [SerializeField]
        private UIButton assistantButton;
        /// <summary> トゥイーンポジション. </summary>
        [SerializeField]
        private TweenPosition coolTimeTween;
        /// <summary> スライダーつまみオブジェクト. </summary>
        [SerializeField]
        private GameObject sliderThumb;
        /// <summary> スライダーつまみエフェクトプレハブ. </summary>
        [SerializeField]
        private GameObject sliderThumbEffect;

        [SerializeField]
        private UISprite iconSprite;
        [SerializeField]
        private Transform tweenIconTransform;
        [SerializeField]
        private TweenScale iconLoopTweenScale;
        [SerializeField]
        private TweenAlpha iconLoopTweenAlpha;

        /// <summary> 初期化されているか. </summary>
        private bool isSetup = false;
        /// <summary> 配置待機時間中か. </summary>
        private bool isInterval = false;
        /// <summary> 強制的に無効化しているか. </summary>
        private bool isForceDisableMode = false;

        #region MonoBehaviourによる更新

        /// <summary>
        /// 毎フレーム更新.
        /// </summary>
        private void Update()
        {
            if(isSetup == false)
            {
                return;
            }
            // In any other battle type the HUD is left exactly as it is, with no updates.
            if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Single)
            {
                return;
            }

            // 強制的に無効化.
            if (isForceDisableMode)
            {
                // The loop tweens are stopped and their scale and alpha are reset, so the icon is
                // not frozen partway through a pulse.
                this.iconLoopTweenScale.enabled = false;
                this.iconLoopTweenAlpha.enabled = false;

                this.tweenIconTransform.localScale = Vector3.one;
                this.iconLoopTweenAlpha.value = 0;

                if (!this.iconSprite.gameObject.activeSelf)
                {
                    this.iconSprite.gameObject.SetActive(true);
                }
                this.iconSprite.color = Color.gray;

                if (this.tweenIconTransform.gameObject.activeSelf)
                {
                    this.tweenIconTransform.gameObject.SetActive(false);
                }

                // A value of 1 makes both the gauge and the overlay fill full, which shows the
                // assistant as fully unavailable.
                this.intervalGauge.value = 1f;
                this.disableSprite.fillAmount = this.intervalGauge.value;

                if (this.assistantButton.enabled)
                {
                    // Nothing in this branch turns the button back on. Once the mode is cleared,
                    // UpdateCoolDown sets it to the computed state on the next frame.
                    this.assistantButton.enabled = false;
                }

                return;
            }

            // スライダー更新.
            UpdateCoolDown();
        }

        #endregion

        #region 通常イベントチェック

        /// <summary>
        /// 副官ボタンのクリック検知.
        /// </summary>
        public void OnAssistantEntryClick()
        {
            if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Single)
            {
                return;
            }
            // Clicks are ignored while the cool-down or the leave interval is still running, or while forcibly disabled.
            if (isInterval || isForceDisableMode)
            {
                return;
            }

            // 副官を配置.
            SingleBattleParty.Instance.AssistantEntry.Entry();
            SingleBattleParty.Instance.AssistantEntry.PlayEnrtyVoice();
        }

        #endregion

        #region 副官タイミングによる処理

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Setup(CharacterStatus status)
        {
            // This registers without checking the battle type, so SingleBattleParty.Instance and
            // its AssistantEntry must already exist when Setup runs.
            SingleBattleParty.Instance.AssistantEntry.AddListener(this);

            // 初期化.
            this.faceIconActiveGauge.gameObject.SetActive(false);
            this.intervalGauge.value = 0f;
            this.disableSprite.fillAmount = this.intervalGauge.value;
            this.isInterval = false;

            // スライダーつまみのエフェクト初期化.
            GameObject effect = PrefabFactory.create(this.sliderThumbEffect, "eff", this.sliderThumb, true);
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
            NGUITools.SetLayer(effect, LayerMask.NameToLayer("2DMiddle"));
            this.sliderThumb.SetActive(false);

            // This flag is set last, so Update only starts working after every reference above has
            // been initialised.
            this.isSetup = true;
        }

        /// <summary>
        /// 副官キャラの配置通知.
        /// </summary>
        public void OnEntryAssistant()
        {
            // 表示パターン切替.
            this.faceIconActiveGauge.gameObject.SetActive(true);
            // While the assistant is on the field the gauge shows empty and the cool-time tween
            // plays back toward its from position.
            this.intervalGauge.value = 0f;
            this.disableSprite.fillAmount = this.intervalGauge.value;
            this.coolTimeTween.PlayReverse();
        }

        /// <summary>
        /// 副官キャラの退場通知.
        /// </summary>
        public void OnLeaveAssistant()
        {
            // 表示パターン切替.
            this.faceIconActiveGauge.gameObject.SetActive(false);
            this.intervalGauge.value = 1f;
            this.disableSprite.fillAmount = this.intervalGauge.value;
            // Marking the interval here blocks clicks until UpdateCoolDown sees CoolTime reach
            // zero again.
            this.isInterval = true;
            this.coolTimeTween.PlayForward();
        }

        #endregion

        /// <summary>
        /// 副官使用可能条件で、
        /// 使用ができない状態 = (disable = true) の副官ボタンを常時無効にする設定.
        /// </summary>
        public void AssistantButtonMode(bool isForceDisable)
        {
            // This only stores the flag. Update applies it on every frame, so the effect begins on
            // the next frame.
            this.isForceDisableMode = isForceDisable;
        }

        #region クールタイム表示更新

        /// <summary>
        /// クールダウン中のスライダー更新.
        /// </summary>
        private void UpdateCoolDown()
        {
            // The gauge ratio uses the entry's own CoolTimeMax when gauge cost recovery is
            // enabled, and the battle rules' Assist.CoolTimeMax otherwise. For example, a CoolTime
            // of 15 over a maximum of 60 gives 0.25 for both the gauge and the overlay fill.
            if (AssistantCharacterEvent.IsEnableActiveGaugeRecoverCost)
            {
                this.intervalGauge.value = SingleBattleParty.Instance.AssistantEntry.CoolTime / (float)SingleBattleParty.Instance.AssistantEntry.CoolTimeMax;
            }
            else
            {
                this.intervalGauge.value = SingleBattleParty.Instance.AssistantEntry.CoolTime / (float)BattleUtility.Instance.BattleRules.Assist.CoolTimeMax;
            }
            this.disableSprite.fillAmount = this.intervalGauge.value;

            // The tween starts only when it is sitting exactly at its from position. Once it has
            // moved, later frames skip this block, so PlayForward fires once per cycle.
            if (SingleBattleParty.Instance.AssistantEntry.CoolTime > 0f
                || SingleBattleParty.Instance.AssistantEntry.LeaveTime <= 0f)
            {
                if (this.coolTimeTween.transform.localPosition == this.coolTimeTween.from)
                {
                    this.coolTimeTween.PlayForward();
                    this.isInterval = true;
                }
            }

            // The icon pulses only when the assistant is both off cooldown and off the field. In
            // that state the plain icon is hidden and the tweened copy is shown.
            bool isTweenIcon = SingleBattleParty.Instance.AssistantEntry.CoolTime <= 0f
                            && SingleBattleParty.Instance.AssistantEntry.LeaveTime <= 0f;
            if (isTweenIcon)
            {
                if (this.iconSprite.gameObject.activeSelf)
                {
                    this.iconSprite.gameObject.SetActive(false);
                }

                if (!this.tweenIconTransform.gameObject.activeSelf)
                {
                    this.tweenIconTransform.gameObject.SetActive(true);
                }
            }
            else
            {
                // The pulse is reset so the tweened copy does not come back mid-animation. The
                // plain icon is white once cool time is over, which means the assistant is on the
                // field, and gray while cool time remains.
                this.tweenIconTransform.localScale = Vector3.one;
                this.iconLoopTweenAlpha.value = 0;

                if (!this.iconSprite.gameObject.activeSelf)
                {
                    this.iconSprite.gameObject.SetActive(true);
                }
                this.iconSprite.color = (SingleBattleParty.Instance.AssistantEntry.CoolTime <= 0f) ? Color.white : Color.gray;

                if (this.tweenIconTransform.gameObject.activeSelf)
                {
                    this.tweenIconTransform.gameObject.SetActive(false);
                }
            }
            // The loop tweens run only in the ready state and are switched off in every other
            // state.
            this.iconLoopTweenScale.enabled = isTweenIcon;
            this.iconLoopTweenAlpha.enabled = isTweenIcon;

            // つまみの表示切替.
            if (SingleBattleParty.Instance.AssistantEntry.LeaveTime > 0f
                && this.coolTimeTween.transform.localPosition == this.coolTimeTween.to)
            {
                this.coolTimeTween.PlayReverse();
            }

            if (isInterval
                && SingleBattleParty.Instance.AssistantEntry.CoolTime <= 0f)
            {
                // Clearing the flag here is what re-allows OnAssistantEntryClick. The button
                // itself is also gated below by LeaveTime.
                this.isInterval = false;
            }
            // The thumb is visible only while cool time is counting, and UpdateSliderThumbVisible
            // can still veto it.
            this.UpdateSliderThumbVisible(SingleBattleParty.Instance.AssistantEntry.CoolTime > 0f);

            // ボタンの判定切替.
            bool isEnableButton = (SingleBattleParty.Instance.AssistantEntry.CoolTime <= 0f)
                && (SingleBattleParty.Instance.AssistantEntry.LeaveTime <= 0f);
            if (this.assistantButton.enabled != isEnableButton)
            {
                this.assistantButton.enabled = isEnableButton;
            }
        }

        /// <summary>
        /// スライダーつまみ表示更新.
        /// </summary>
        private void UpdateSliderThumbVisible(bool isVisible)
        {
            // Outside the Active and Wait phases, or while any auto-battle unit is using a normal
            // skill, the thumb is hidden whatever the caller asked.
            if (!this.IsEnablePhase() || this.IsSkillActivating())
            {
                isVisible = false;
            }

            if (this.sliderThumb.activeSelf != isVisible)
            {
                this.sliderThumb.SetActive(isVisible);
            }
        }

        /// <summary>
        /// 副官の使用可能フェイズか判定.
        /// </summary>
        private bool IsEnablePhase()
        {
            // Only the Active and Wait phases count, and every other phase returns false.
            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active)
            {
                return true;
            }
            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Wait)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 現在オートバトルに登録されているキャラで、スキルを使用しているキャラがいれば、
        /// 現在、スキル演出中なので、副官のスロースライダーは非表示.
        /// </summary>
        private bool IsSkillActivating()
        {
            // An empty unit list gives false. The first unit whose current command is NormalSkill
            // ends the scan with true.
            List<CharacterCtrl> autoBattleUnits = BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits;
            for (int i = 0; i < autoBattleUnits.Count; i++)
            {
                if (autoBattleUnits[i].Command.CurrentType == Constant.CmdType.NormalSkill)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
