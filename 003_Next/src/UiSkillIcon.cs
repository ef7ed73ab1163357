/*
 * Skill button for one player character, registered as a listener on the owner's SkillEvent in
 * Initialize. Each frame, CheckAbleToSkill uses the skill flags, the SP cost, guard pressing and
 * the side's RengekiState to choose between the ready marker and the chance markers. It enables
 * the SwipeEventReceiver only while the skill can be used. A tap goes through OnTapExecuteSkill,
 * which runs the receiver's registered delegates: PlayTween for the execute animation and the
 * owner's CharacterSkillAttackEvent.OnExecute. Markers switched on through SyncActivate appear on
 * the next multiple of a 0.4 second clock, so icons turned on at different moments light up
 * together. Static flags shared by all icons limit taps to one per frame and gate the chance SE.
 */
using System; // Predicate
using System.Collections; // Coroutine用
using System.Collections.Generic; // List
using UnityEngine;

namespace Next
{
    [RequireComponent(typeof(SwipeEventReceiver))]
    public class UiSkillIcon : MonoBehaviour,
        CharacterSkillEvent.IEventListener,
        CharacterSkillEvent.ISkillExecuteListener,
        CharacterSkillEvent.IFilledSkillPointListener
    {
        /// <summary>
        /// UI上のイベントを受け取るイベントレシーバー
        /// </summary>
        [SerializeField]
        private SwipeEventReceiver RefEventReceiver;

        /// <summary>
        /// エフェクトの管理や、攻撃を行うからの管理や
        /// どのスキルを利用しているかの情報が入っていたりする
        /// </summary>
        public SwipeEventReceiver EventReceiver { get { return this.RefEventReceiver; } set { this.RefEventReceiver = value; } }

        /// <summary>
        /// Player情報への参照
        /// </summary>
        public PlayerCtrl Owner { get; private set; }

        [SerializeField] private GameObject       RefReadyObj;
        [SerializeField] private UISprite RefReadySprite;
        [SerializeField] private GameObject       RefRengekiObj;
        [SerializeField] private UITexture        RefReadyFaceAddBlend;

        [SerializeField] private GameObject       RefExecuteObj;
        [SerializeField] private GameObject       RefExecuteRengekiObj;
        [SerializeField] private GameObject       RefRengekiChanceObj;

        [SerializeField] private TweenPosition    RefFaceTween;

        [SerializeField] private UIWidget RefSkillIconWidget;
        [SerializeField] private TweenAlpha RefSkillIconTweenAlpha;

        /// <summary>
        /// スキルのゲージが満タンになっているか
        /// </summary>
        private bool isSkillCharged = false;

        /// <summary>
        /// SEを止めるかどうか
        /// </summary>
        public static bool IsStopSE { get; set; }

        /// <summary>
        /// Set from outside; PlayRengekiReadySE plays the SE only while this is true and then
        /// clears it.
        /// </summary>
        public static bool IsPlayRengekiReadySE { get; set; }

        /// <summary>
        /// このフレームでTapによる実行がされたかどうか
        /// </summary>
        private static bool IsExecuteOnThisFrame = false;

        /// <summary>
        /// ガードボタンが押されているかどうか
        /// </summary>
        private bool isGuardPressing = false;

        /// <summary>
        /// スキルアイコンのスキル準備状態に表示するテクスチャ名
        /// </summary>
        private static readonly string spriteNameChainOK = "A_UI_Battle_Text_Skill_01";
        private static readonly string spriteNameSkillOK = "A_UI_Battle_Text_Skill_01";

        /// <summary>
        /// Period of the clock that SyncActivate aligns marker activation to.
        /// </summary>
        private static readonly float syncTweenRepeatTime = 0.4f;

        private void Awake()
        {
            // Created by code, the icon makes the parts its prefab would hold; its tweens wait
            // until played.
            if (this.RefEventReceiver == null)
            {
                // Makes sure a receiver and a BoxCollider2D exist, because OnTapExecuteSkill reads
                // both.
                this.RefEventReceiver = GetComponent<SwipeEventReceiver>() ?? gameObject.AddComponent<SwipeEventReceiver>();
            }
            if (GetComponent<BoxCollider2D>() == null)
            {
                gameObject.AddComponent<BoxCollider2D>();
            }
            ChildObjects.FindOrCreate<Transform>(this, ref this.RefReadyObj, "Ready");
            ChildObjects.FindOrCreate<Transform>(this, ref this.RefRengekiObj, "Rengeki");
            ChildObjects.FindOrCreate<Transform>(this, ref this.RefExecuteObj, "Execute");
            ChildObjects.FindOrCreate<Transform>(this, ref this.RefExecuteRengekiObj, "ExecuteRengeki");
            ChildObjects.FindOrCreate<Transform>(this, ref this.RefRengekiChanceObj, "RengekiChance");
            ChildObjects.FindOrCreate(this, ref this.RefReadySprite, "ReadySprite");
            ChildObjects.FindOrCreate(this, ref this.RefReadyFaceAddBlend, "ReadyFaceAddBlend");
            ChildObjects.FindOrCreate(this, ref this.RefSkillIconWidget, "SkillIcon");
            // Only a Face tween created here is disabled; one assigned in the prefab keeps its own
            // enabled state.
            if (this.RefFaceTween == null)
            {
                ChildObjects.FindOrCreate(this, ref this.RefFaceTween, "Face");
                this.RefFaceTween.enabled = false;
            }
            if (this.RefSkillIconTweenAlpha == null)
            {
                // Needs RefSkillIconWidget, so the SkillIcon lookup above has to run first.
                this.RefSkillIconTweenAlpha = this.RefSkillIconWidget.gameObject.AddComponent<TweenAlpha>();
                this.RefSkillIconTweenAlpha.enabled = false;
            }
        }

        private void Update()
        {
            if (this.Owner == null)
            {
                return;
            }

            // Refreshes markers and the receiver's enabled state every frame once an owner is set.
            this.CheckAbleToSkill();

            // The flag is static, so the Update of any icon with an owner clears it for every
            // icon.
            IsExecuteOnThisFrame = false;
        }

        /// <summary>
        /// スキルを発動したときに呼ばれるコールバック
        /// </summary>
        public void OnSkillExecuted()
        {
            // In an arena History battle Initialize registers no swipe events, so the execute
            // animation is played from this callback instead of from a tap.
            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena
                && ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
            {
                PlayTween();
            }
        }

        /// <summary>
        /// SPゲージが満タンになったときに呼ばれるコールバック
        /// </summary>
        public void OnFilledSkillPoint()
        {
            // The voice may have to wait for other voices, so it is played from a coroutine.
            StartCoroutine(this.PlaySoundReadySkill());
        }

        public void OnTapExecuteSkill()
        {
            // The static flag is set before the remaining checks, so even a rejected tap blocks
            // taps on every icon until an Update clears it.
            if (IsExecuteOnThisFrame)
            {
                return;
            }
            IsExecuteOnThisFrame = true;
            if (isGuardPressing)
            {
                return;
            }
            if (!this.RefEventReceiver.enabled)
            {
                return;
            }
            if (this.Owner == null || this.Owner.Status == null)
            {
                return;
            }
            if (!this.Owner.Status.IsExecuteActiveSkill)
            {
                return;
            }
            // Uses index 0 for the player side, as PlayTween and CheckAbleToSkill do.
            var is_rengeki = BattleOptionSetting.Instance.AutoBattle.RengekiState[this.Owner.Status.IsPlayerSide ? 0 : 1].State != Constant.RengekiStateType.PlayRengekiFinish;

            if (!is_rengeki)
            {
                return;
            }
            // Reads the collider on the owner's SkillIcon, which may be a different object from
            // this one.
            if(!this.Owner.SkillIcon.GetComponent<BoxCollider2D>().enabled)
            {
                return;
            }
            if (SkillState.IsAnyOneUsingSkill())
            {
                return;
            }
            // Runs the delegates that SetSwipeEvent registered, in the order they were added.
            EventReceiver.Execute();
        }

        /// <summary>
        /// スキルを発動するトゥイーンを再生し終わった時に呼ばれるコールバック
        /// </summary>
        public void OnFinishedTween()
        {
            // Hides the execute and chance objects; CheckAbleToSkill decides the markers again on
            // the next frame.
            this.RefExecuteObj.SetActive(false);
            this.RefExecuteRengekiObj.SetActive(false);
            this.RefRengekiChanceObj.SetActive(false);
            this.RefRengekiObj.SetActive(false);
        }

        /// <summary>
        /// Called from UiGuardIcon.SwitchGuardGauge. isGuardPressing blocks taps and forces the
        /// icon inactive in CheckAbleToSkill. The fade plays only if the widget's alpha equals the
        /// new tween's start value, e.g. fading out only from 1.
        /// </summary>
        public void SwitchSkillIconTweenAlpha(bool isEnable)
        {
            this.isGuardPressing = isEnable;
            this.RefSkillIconTweenAlpha.ResetToBeginning();
            bool isPlay = false;
            if (this.isGuardPressing)
            {
                this.RefSkillIconTweenAlpha.from = 1;
                this.RefSkillIconTweenAlpha.to = 0;
                isPlay = this.RefSkillIconWidget.alpha == 1;
            }
            else
            {
                this.RefSkillIconTweenAlpha.from = 0;
                this.RefSkillIconTweenAlpha.to = 1;
                isPlay = this.RefSkillIconWidget.alpha == 0;
            }
            if (isPlay)
            {
                this.RefSkillIconTweenAlpha.PlayForward();
            }
        }

        /// <summary>
        /// プレイヤー情報を設定し、アイコンの状態を初期化する
        /// </summary>
        /// <param name="Ctrl">プレイヤー情報</param>
        public void Initialize(PlayerCtrl Ctrl)
        {
            this.Owner = Ctrl;

            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena
                && ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
            {
                // 何もしない
            }
            else
            {
                // Arena History battles register no tap events; OnSkillExecuted plays the
                // animation there instead.
                SetSwipeEvent();
            }

            // Subscribes to OnSkillExecuted and OnFilledSkillPoint through the owner's SkillEvent.
            this.Owner.SkillEvent.AddSkillEventListener(this);
        }

        /// <summary>
        /// スキル準備完了のアイコンを初期化する
        /// </summary>
        private void initializeSkillReadyIcon()
        {
            // 連鎖情報がなければ通常スキルの表示
            if (this.Owner.Status.GetSkillData().IsRengeki == false
                || this.Owner.Status.GetSkillData().IsType(Constant.SkillType.Counter)
            )
            {
                this.RefReadySprite.spriteName = spriteNameSkillOK;
            }
            else
            {
                this.RefReadySprite.spriteName = spriteNameChainOK;
            }
        }

        /// <summary>
        /// タップ時のイベントとして、UI表示とスキル発動を登録する
        /// </summary>
        public void SetSwipeEvent()
        {
            // 画面をタップしたら、UIのトゥイーンを再生するイベントを登録
            if (this.EventReceiver.OnCallBackList.Find((EventDelegate a) =>
            {
                // Matching by method name keeps a repeated call from adding the same delegate
                // twice.
                return a.methodName == "PlayTween";
            }) == null)
            {
                this.EventReceiver.AddEvent(new EventDelegate(this, "PlayTween"));
            }

            // 画面をタップしたら、スキルを実行するイベントを登録
            if (this.EventReceiver.OnCallBackList.Find((EventDelegate a) =>
            {
                return a.methodName == "OnExecute";
            }) == null)
            {
                // The delegate targets the owner's CharacterSkillAttackEvent component, not this
                // icon.
                this.EventReceiver.AddEvent(new EventDelegate(this.Owner.GetComponent<CharacterSkillAttackEvent>(), "OnExecute"));
            }
        }

        /// <summary>
        /// スキルを発動可能状態にしているときに、Tap時に発動するトゥイーンのコールバック
        /// </summary>
        public void PlayTween()
        {
            // Does nothing unless the owner can use its active skill.
            if (!this.Owner.Status.IsExecuteActiveSkill)
            {
                return;
            }
            PlayExecuteUi(BattleOptionSetting.Instance.AutoBattle.RengekiState[this.Owner.Status.IsPlayerSide ? 0 : 1].IsRengekiTiming, this.Owner.Status.GetSkillData().IsRengeki);
        }

        /// <summary>
        /// 連鎖SEを鳴らす条件が整っていたら鳴らす
        /// </summary>
        public static void PlayRengekiReadySE()
        {
            // 連鎖OKの準備ができていなければSE鳴らさない
            if (!IsPlayRengekiReadySE)
            {
                return;
            }

            // Leaves IsPlayRengekiReadySE set, so the SE can still play on a later call once
            // IsStopSE is false.
            if (IsStopSE) return;

            Sound.PlaySE("SE_UI_Rengeki_Ok");
            IsPlayRengekiReadySE = false;
        }

        /// <summary>
        /// スキルゲージMaxならスキルボタン表示、連鎖
        /// </summary>
        private void CheckAbleToSkill() {
            const bool targetState = true;

            var isActive = this.IsEnableToActivateSkill();

            var isCharged = this.IsSkillCostCharged();
            // If the last character to use a skill has IsRengekiFinish set, the icon is treated as
            // uncharged.
            if(SkillState.LastSkillCharacter != null && SkillState.LastSkillCharacter.Status.IsRengekiFinish)
            {
                isCharged = false;
            }
            if(!isCharged)
            {
                isActive = false;
            }

            if (isGuardPressing)
            {
                isActive = false;
            }

            if (isActive) {
                // With rengeki timing open, the ready marker is hidden and the chance markers may
                // be shown; without it, the ready marker shows and the chance markers hide.
                bool isRengekiOk = BattleOptionSetting.Instance.AutoBattle.RengekiState[Owner.Status.IsPlayerSide ? 0 : 1].IsRengekiTiming == targetState;
                if (isRengekiOk)
                {
                    // The chance markers show for a rengeki skill with a BeforeCounterSkillData,
                    // or for a rengeki skill that is not a Counter. If neither holds, the chance
                    // markers keep their previous state.
                    if (isActive && this.Owner.Status.NormalSkillData.BeforeCounterSkillData != null && this.Owner.Status.GetSkillData().IsRengeki)
                    {
                        SetRengekiChance(isActive);
                    }
                    else if (isActive && this.Owner.Status.GetSkillData().IsRengeki && !this.Owner.Status.GetSkillData().IsType(Constant.SkillType.Counter))
                    {
                        SetRengekiChance(isActive);
                    }

                    SetReadyActive(false);
                }
                else
                {
                    SetReadyActive(true);
                    SetRengekiChance(false);
                }
            } else {
                SetRengekiChance(false);
                SetReadyActive(false);
            }

            // OnTapExecuteSkill rejects taps while the receiver is disabled, so this line decides
            // whether taps go through.
            this.RefEventReceiver.enabled = isActive;
        }

        private bool IsEnableToActivateSkill()
        {
            // Indexes the BattleViewData arrays by Status.Index. An active guard on this character
            // also blocks the skill.
            return Owner.Status.IsExecuteActiveSkill
                && BattleViewData.Instance.IsActivateSkill[Owner.Status.Index]
                && !BattleViewData.Instance.IsGuardActive[Owner.Status.Index];
        }

        /// <summary>
        /// 発動準備OKの表示を切り替える
        /// </summary>
        /// <param name="isActive">表示するか</param>
        private void SetReadyActive(bool isActive) {
            // Turning the marker on waits for the sync tick; turning it off takes effect at once.
            StartCoroutine(SyncActivate(RefReadyObj, isActive));

            // スキルゲージMaxになるのはプレイヤー操作スキルが発動できるときのみ、それ以外の時はスキルゲージを回復させるなら、Trueにしとかないと
            if (isActive && !this.isSkillCharged) {
                this.isSkillCharged = true;
            }
        }

        /// <summary>
        /// スキルゲージが満ちたときに、準備完了の音声を鳴らす
        /// </summary>
        private IEnumerator PlaySoundReadySkill()
        {
            // Plays nothing outside the Active phase.
            if (PhaseManager.Instance.NowPhaseType != Constant.PhaseType.Active)
            {
                yield break;
            }

            // Waits frame by frame until the skill-OK voice can play, and gives up if a skill
            // cut-in voice is playing meanwhile.
            while (!CharacterVoice.CharacterVoicePlayer.IsPlayableSkillOKVoice(this.Owner))
            {
                if (CharacterVoice.CharacterVoicePlayer.IsPlayingSkillCutinVoice(this.Owner))
                {
                    yield break;  // 鳴らせないけど連鎖チャンスになっちゃう音声は鳴らしたくない
                }
                yield return null;
            }

            Sound.PlaySE("SE_UI_Skill_Ok");
            CharacterVoice.CharacterVoicePlayer.PlayVoice(this.Owner, Constant.CharacterVoice.Timing.BattleSkillOk);

            yield break;
        }

        /// <summary>
        /// 連鎖発動中に表示する情報の、表示有無の判定
        /// </summary>
        /// <param name="isActive">spriteが表示中・非表示中化</param>
        private void SetRengekiChance(bool isActive) {
            // このUIが表示され始めた時にも発動中に移行できるかの通知膜をだす音声を鳴らす
            if (RefRengekiChanceObj.activeSelf!=isActive) {
                // PlayRengekiReadySE runs on every change of the chance object, both on and off,
                // and its own flags decide whether a sound plays.
                RefRengekiChanceObj.SetActive(isActive);
                PlayRengekiReadySE();
            }
            if (RefRengekiObj.activeSelf!=isActive) {
                StartCoroutine(SyncActivate(RefRengekiObj, isActive));
            }
        }

        private void PlayExecuteUi(bool isRengeki, bool isDamageSkill)
        {
            // During rengeki timing, a false isDamageSkill returns before anything changes.
            // Otherwise one of the execute objects is shown, the ready marker is hidden, the
            // add-blend face is disabled and the face tween replays.
            if (isRengeki)
            {
                if (isDamageSkill)
                {
                    RefExecuteRengekiObj.SetActive(true);
                }
                else
                {
                    return;
                }
            }
            else
            {
                RefExecuteObj.SetActive(true);
            }
            SetReadyActive(false);
            RefReadyFaceAddBlend.enabled = false;
            RefFaceTween.ResetToBeginning();
            RefFaceTween.PlayForward();

            // Clears the charged flag when the remaining SP no longer covers the cost.
            if (!IsSkillCostCharged())
            {
                isSkillCharged = false;
            }
        }

        private IEnumerator SyncActivate(GameObject SyncTarget, bool IsActive)
        {
            if (IsActive == false)
            {
                SyncTarget.SetActive(IsActive);
                yield break;
            }

            // カウントは待つ
            var repeatTime = syncTweenRepeatTime;
            // At Time.time 10.3, 10.3 % 0.4 is 0.3, so the delay is 0.1 and the object turns on at
            // 10.4. An exact multiple waits a full 0.4.
            var delay = repeatTime - Time.time % repeatTime;
            yield return new WaitForSeconds(delay);
            // 音声再生から遅延が生じたとき用
            if (!IsEnableToActivateSkill())
            {
                yield break;
            }

            SyncTarget.SetActive(IsActive);

            yield break;
        }

        /// <summary>
        /// スキルを使用するのに十分なコストがあるかどうか
        /// </summary>
        /// <returns>スキルを使用するのに十分なコストがあるかどうか</returns>
        private bool IsSkillCostCharged()
        {
            var cost = this.Owner.Status.NormalSkillData.Cost;

            // SP equal to the cost counts as charged, e.g. SP 3 with cost 3 returns true.
            if (this.Owner.Status.SP.Value < cost)
            {
                return false;
            }

            return true;
        }
    }
}
