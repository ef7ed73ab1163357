/*
 * Runs a scene in which the player gives an item to the selected character, plays a timed touch
 * minigame, reports the outcome to the server, and shows the experience gained and, on success, a
 * spoken message. Start reads tuning values from the constant table and launches Initialize, which
 * starts the background, object data, player model, character model and sound loads in parallel
 * and polls their completion flags. Using an item starts a chain of coroutines, Present,
 * PhysicalContactStartDemo, PhysicalContactTime, PhysicalContactFinishDemo, ResultDemo and
 * SpecialMessageDemo, where each one starts the next when it ends, and every path ends by
 * replacing the scene with HeartyScene. During the timed phase the drag handlers raise
 * CurrentHappyPoint, and Update copies it into the gauge. A full gauge is the success test that
 * the later stages read, and the server callbacks release ResultDemo through a shared flag.
 */
using static Constant;
using Next.TownMap;
using Next.Tutorial;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Bellero.Obmelia;
using Bellero.Yatagarasu;
using UnityEngine;
using Master = Model.Master;

namespace Next
{
    public class SpecialPresentManager : HeartyBase, EndSpecialPresentListener.IEventListener
    {
        #region data Class
        /// <summary>
        /// Holds the two parents for the instantiated background model. It starts under MainParent
        /// when loaded, and Present moves it to BackgroundParent once the camera correction has
        /// finished.
        /// </summary>
        [Serializable]
        public class TownObject
        {
            public Transform BackgroundParent;
            public Transform MainParent;
        }

        /// <summary>
        /// Tweens for the opening title sequence, played in stages by WaitLoadHeartyData.
        /// </summary>
        [Serializable]
        public class StartDemoUI
        {
            /// <summary>
            /// Any of the three tweens may be left unassigned; WaitLoadHeartyData plays only the
            /// ones that are not null.
            /// </summary>
            [Serializable]
            public class EffetcTween
            {
                public TweenAlpha Alpha;
                public TweenScale Scale;
                public TweenRotation Rotation;
            }

            public TweenAlpha StartDemoTween;
            public UILabel UnitNameLabel;
            public TweenAlpha TitleTween;
            public TweenAlpha UnitNameTween;
            public List<EffetcTween> EffectTweenList = new List<EffetcTween>();
        }

        [Serializable]
        public class PhysicalContactStartDemoUI
        {
            public TweenAlpha TitleTween;
        }

        /// <summary>
        /// Widgets for the timed touch phase. Timer counts down from 1 to 0, and Gauge rises with
        /// CurrentHappyPoint.
        /// </summary>
        [Serializable]
        public class PhysicalContactUI
        {
            public TweenAlpha RootObjectTweenAlpha;
            public UISprite Timer;
            public UISprite Gauge;
            public Transform EffectParent;
            public Transform HappyPointEffect;
            public GameObject SwipeEffect;
            public Transform SwipeRingEffect;
            public ParticleSystem HappyEffect01;
            public Transform HappyEffectParent01;
            public ParticleSystem HappyEffect02;
            public Transform HappyEffectParent02;

            /// <summary>
            /// Update writes the gauge through InverseLerp, which clamps to 0..1, so a fill of 1
            /// means CurrentHappyPoint reached HappyPointMaxValue. Update stops writing once the
            /// phase ends, so later calls see the final value.
            /// </summary>
            public bool IsSuccessPhysicalContact()
            {
                return Gauge.fillAmount >= 1f;
            }
        }

        [Serializable]
        public class PhysicalContactFinishDemoUI
        {
            public GameObject ManSuccessBackgorundEffect;
            public GameObject ManSuccessForegroundEffect;
            public GameObject WomanSuccessBackgorundEffect;
            public GameObject WomanSuccessForegroundEffect;
            public GameObject FaildEffect;
            public List<ParticleSystem> BackgorundManEffectLoopParticleSystem = new List<ParticleSystem>();
            public List<ParticleSystem> BackgorundWomanEffectLoopParticleSystem = new List<ParticleSystem>();

            /// <summary>
            /// Stops the looping background particles for the given model type. Any type other than
            /// Man or Woman leaves every particle system running.
            /// </summary>
            public void StopLoop(BaseModelType type)
            {
                switch (type)
                {
                    case BaseModelType.Man:
                        foreach (var eff in BackgorundManEffectLoopParticleSystem)
                        {
                            eff.Stop();
                        }
                        break;
                    case BaseModelType.Woman:
                        foreach(var eff in BackgorundWomanEffectLoopParticleSystem)
                        {
                            eff.Stop();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Widgets that show the friendship experience gained in ResultDemo.
        /// </summary>
        [Serializable]
        public class ResultUI
        {
            public TweenAlpha ExpTween;
            public UiNumber ExpNumber;
            public UIGrid ExpGrid;
            public UIGrid ExpValueGrid;
        }

        /// <summary>
        /// Widgets for the closing spoken message, including the zoom tweens for both 3D cameras
        /// and the skip button.
        /// </summary>
        [Serializable]
        public class SpecialMessageUI
        {
            public UILabel SpecialMessageLabel;
            public TweenAlpha SpecialMessageTween;
            public GameObject SpecialMessageEffect;
            public TweenFOV MainCameraZoomTween;
            public TweenFOV BackgroundCameraZoomTween;
            public GameObject SkipButton;
        }

        #endregion

        #region Editable Member Fields

        /// <summary>
        /// Supplies the parent transforms that LoadBackgroundModel and Present attach the
        /// background model to.
        /// </summary>
        [SerializeField]
        TownObject TownData = default;
        [SerializeField]
        protected SpecialPresentPlayerModel playerModel = default;
        [SerializeField]
        protected SpecialPresentSoulModel soulModel = default;

        // カメラ群
        [SerializeField]
        Camera camera3DBackground = default;
        [SerializeField]
        Camera camera3DMain = default;
        [SerializeField]
        Camera camera3DMiddle = default;
        [SerializeField]
        Camera camera3DForeground = default;
        [SerializeField]
        Camera camera2DMain = default;


        [SerializeField]
        TweenPosition backButtonTween = default;
        [SerializeField]
        TweenPosition heartyStatusTween = default;
        [SerializeField]
        GameObject lowerUI = default;


        [SerializeField]
        StartDemoUI startDemoUI = default;
        [SerializeField]
        PhysicalContactStartDemoUI physicalContactStartDemoUI = default;
        [SerializeField]
        PhysicalContactUI physicalContactModeUI = default;
        [SerializeField]
        PhysicalContactFinishDemoUI physicalContactFinishDemoUI = default;
        [SerializeField]
        ResultUI resultUI = default;
        [SerializeField]
        SpecialMessageUI specialMessageUI = default;

        /// <summary>
        /// Drives the camera move and the height and angle correction in Present, and supplies the
        /// zoom field of view for SpecialMessageDemo.
        /// </summary>
        [SerializeField]
        SizeCorrectionSetting sizeCorrectionSetting = default;

        [SerializeField]
        SpecialPresentTutorial tutorial = default;

        #endregion

        #region Non Editable Fields
        /// <summary>
        /// The id of the item the player used, set in the item-use handler and sent with the
        /// end-of-present request.
        /// </summary>
        string UseItemID = string.Empty;


        /// <summary>
        /// Accumulated touch score for the current timed phase. PhysicalContactTime resets it to 0,
        /// and OnDragging increases it.
        /// </summary>
        float CurrentHappyPoint = 0f;

        /// <summary>
        /// Completion flags for the parallel loads. Initialize waits until all of them are true.
        /// </summary>
        bool IsLoadedHeartyObjectData = false;
        bool IsLoadedTownModel = false;
        bool IsLoadedLikingVoice = false;
        bool IsLoadedPlayerModel = false;
        bool IsLoadedSoulModel = false;
        /// <summary>
        /// Set by any load failure. Initialize then stops waiting and ends.
        /// </summary>
        bool IsLoadFailed = false;
        /// <summary>
        /// When set, the failure path skips the error dialog, so no return to HeartyScene is
        /// triggered from there.
        /// </summary>
        bool IsLoadFailedN9999 = false;

        /// <summary>
        /// Written by the reaction callback after an item is used. Present casts GetReactionId of
        /// this value plus 1 to an animation name to pick the character's reaction motion.
        /// </summary>
        long ReactionLikingID = default;

        /// <summary>
        /// Cleared before the end-of-present request and set by both the success and the failure
        /// callback, so ResultDemo continues either way.
        /// </summary>
        bool IsFinishPhysicalContactCommunication = false;

        /// <summary>
        /// Escape returns to HeartyScene only while this is true. It is set when Initialize
        /// finishes and cleared when an item is used or the key fires.
        /// </summary>
        bool IsActiveBackKey = false;
        
        /// <summary>
        /// The ability already acquired before the present, captured in Initialize.
        /// OpenUnlockHeartyAbilityPopUp compares against it to decide whether to announce a new
        /// one.
        /// </summary>
        Master.ParsedCharacterSkill currentHeartyAbility = null;

        /// <summary>
        /// The last motion requested through ChangePhysicalContactMotion, used to avoid restarting
        /// the same motion on every drag frame.
        /// </summary>
        SpecialPresentAnimation.AnimationName NowSelectMotionType;

        private GameObject UseTownObject = null;

        /// <summary>
        /// Seconds since the last voice in each state. They are reset on drag start, on drag end
        /// and whenever a voice plays.
        /// </summary>
        float SwipeSuccessVoiceIntervalCount = 0f;
        float SwipeFaildVoiceIntervalCount = 0f;
        /// <summary>
        /// The values below are field defaults. Start overwrites each of them from the constant
        /// table.
        /// </summary>
        float PhysicalContactActionTime = 15f;
        float HappyPointMaxValue = 10000f;
        float HappyPointDistanceFactor = 1f;
        float HappyPointEffectEmitPoint = 10f;
        float HappyPointTapRange = 50f;
        float HappyPointSwipeRange = 100f;
        float HappyPointSpeedRate = 1f;
        float HappyPointVoiceInterval = 1.5f;
        float HappyPointSwipeStateChangeSuccess = 1f;
        float HappyPointSwipeStateChangeFaild = 3f;
        /// <summary>
        /// Handle of the swipe voice currently or last playing. No new swipe voice starts while it
        /// is still playing.
        /// </summary>
        int? PlayingSwipeVoiceID = null;
        /// <summary>
        /// Seconds spent in the current touch state. OnDragging compares it with the Success or
        /// Failed interval to decide when to re-check the state.
        /// </summary>
        float SwipeStateChangeIntervalCount = 0f;
        /// <summary>
        /// Points gained since the last tap sound. Once it reaches HappyPointEffectEmitPoint it is
        /// zeroed; with an emit point of 10, drags adding 4, 4 and 3 play the sound on the third
        /// and reset the total to 0.
        /// </summary>
        float TotalAddPoint = 0f;
        /// <summary>
        /// The message stays up for at least the minimum time, and also for the text length times
        /// the per-character time. With 0.5 s per character, a 12-character message needs 6 s.
        /// </summary>
        float SpecialMessageMinWaitTime = 1f;
        float SpecialMessageWaitTimeParTextLength = 0.5f;

        /// <summary>
        /// Full voice pools built from the character's liking data.
        /// </summary>
        List<long> SwipeSuccessVoiceIDList = new List<long>();
        List<long> SwipeFaildVoiceIDList = new List<long>();
        /// <summary>
        /// Remaining voices, drawn without replacement and refilled from the full pools when empty.
        /// </summary>
        List<long> UseSuccessVoiceIDList = new List<long>();
        List<long> UseFaildVoiceIDList = new List<long>();

        /// <summary>
        /// Touch classification for the current drag. Success means the finger is near the moving
        /// target, Failed means it is elsewhere, and Neutral means it has not yet been classified.
        /// </summary>
        public enum PhysicalContactModeState
        {
            Neutral,
            Success,
            Failed
        }

        PhysicalContactModeState NowState = PhysicalContactModeState.Neutral;

        /// <summary>
        /// False means the current state has not played its voice yet. OnDragging then plays one at
        /// once instead of waiting out the voice interval.
        /// </summary>
        bool IsFirstSwipeEffect = false;

        /// <summary>
        /// True only inside the countdown loop of PhysicalContactTime. It gates the gauge refresh
        /// in Update.
        /// </summary>
        bool IsPhysicalContactMode = false;

        /// <summary>
        /// Set by the skip button and reset at the start of SpecialMessageDemo.
        /// </summary>
        bool IsSpecialMessageSkip = false;
        #endregion

        #region Unity Event Functions

        /// <summary>
        /// Awake runs before Start, so the item list is switched into its special-present mode
        /// before any loading begins.
        /// </summary>
        void Awake()
        {
            heartyItemList.ChangeSpecialPresent(true);
        }

        // Use this for initialization
        void Start()
        {
            // Resets the load flags, then overwrites each tuning default with the table value,
            // cast from double to float, before Initialize can read them.
            IsLoadedHeartyObjectData = false;
            IsLoadedTownModel = false;
            IsActiveBackKey = false;
            PhysicalContactActionTime = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_LIMITTIME");
            HappyPointMaxValue = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_CLEARPOINT");
            HappyPointDistanceFactor = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_DISTANCEFACTOR");
            HappyPointEffectEmitPoint = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_EFFECT_EMIT_POINT");
            HappyPointTapRange = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_HAPPYPOINT_SCALE");
            HappyPointSwipeRange = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_HAPPYPOINT_SWYPE_SCALE");
            HappyPointSpeedRate = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_HAPPYPOINT_SPEED_VERTICAL");
            HappyPointVoiceInterval = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_VOICE_INTERVAL");
            HappyPointSwipeStateChangeSuccess = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_VOICE_CHANGE_INTERVAL1");
            HappyPointSwipeStateChangeFaild = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_VOICE_CHANGE_INTERVAL2");
            SpecialMessageMinWaitTime = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_VOICE_MESSAGE_BASETIME");
            SpecialMessageWaitTimeParTextLength = (float)Tables.ConstantProperty.Instance.GetDouble("SP_PRESENT_VOICE_MESSAGE_CHARTIME");
            StartCoroutine(Initialize());
        }

        /// <summary>
        /// Updateは毎フレーム呼び出される
        /// </summary>
        private void Update()
        {
            // GetKey stays true while the key is held, so clearing the flag makes the scene
            // replacement fire only once.
            if (IsActiveBackKey && Input.GetKey(KeyCode.Escape))
            {
                Navigator.Replace("HeartyScene");
                IsActiveBackKey = false;
            }
            if (IsPhysicalContactMode)
            {
                // Maps the score into 0..1 for the gauge. With a maximum of 10000 and a score of
                // 2500 the fill is 0.25, and scores above the maximum clamp to 1.
                physicalContactModeUI.Gauge.fillAmount = Mathf.InverseLerp(0, HappyPointMaxValue, CurrentHappyPoint);
            }
        }
        #endregion

        #region Coroutine

        /// <summary>
        /// Shows the filter, starts every load, waits at least 5 seconds, then polls each frame. On
        /// any failure it shows an error dialog that returns to HeartyScene, unless the failure was
        /// flagged as N9999, and ends. Otherwise it sets the neutral poses, records the current
        /// ability, runs the tutorial and enables the back key.
        /// </summary>
        IEnumerator Initialize()
        {
            // The filter is hidden on both exits of this coroutine, the failure branch and the
            // normal end.
            UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Show();
            startDemoUI.StartDemoTween.gameObject.SetActive(true);
            // Runs alongside this coroutine and starts the title sequence once the object data has
            // arrived.
            StartCoroutine(WaitLoadHeartyData());

            // Falls back to the first owned form, because the character model load below needs a
            // selected form's Id.
            if (UniqueComponent<gv>.Instance.SelectHeartyCharacterForm == null)
            {
                UniqueComponent<gv>.Instance.SelectHeartyCharacterForm = UniqueComponent<gv>.Instance.UserData.CharacterFormList[0];
            }
            // The time slot is formatted as three digits, so slot 2 loads the background ending in
            // 002.
            LoadBackgroundModel( string.Format("Background/Harty/mdl_bg_harty_{0:D3}", (int)TownTimeSlotObserver.CurrentTimeSlot));

            HeartyObjectDataLoader.LoadObjectData(UniqueComponent<gv>.Instance.UserData.CharacterFormList, OnCompleteHeartyObjectDataLoader);
            playerModel.CreateModel(
                () => {
                    IsLoadedPlayerModel = true;
                },
                () => {
                    IsLoadFailed = true;
                });
            soulModel.CreateModel(UniqueComponent<gv>.Instance.SelectHeartyCharacterForm.Id,
                () => {
                    IsLoadedSoulModel = true;
                },
                () => {
                    IsLoadFailed = true;
                });

            // This fixed delay runs even when every load finishes sooner.
            yield return new WaitForSeconds(5f);

            // Requires every flag and the sound bank to be ready. A failure flag or a sound load
            // error leaves through the branch below instead of looping forever.
            while (!IsLoadedHeartyObjectData || !IsLoadedTownModel || !IsLoadedLikingVoice || !IsLoadedPlayerModel || !IsLoadedSoulModel
                || !Sound.IsLoaded("SpecialPresentAB") || Sound.IsLoadError("SpecialPresentAB")
                || IsLoadFailed)
            {
                if (IsLoadFailed || Sound.IsLoadError("SpecialPresentAB"))
                {
                    if (!IsLoadFailedN9999)
                    {
                        UIMessageBox.Instance.Ok(string.Empty, "Error_Internal_Server_Error", "Label_MessageBox_Confirm", (selected) =>
                        {
                            Navigator.Replace("HeartyScene");
                        }, UIMessageBox.Selected.No, null, true);
                    }
                    UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Hide();
                    yield break;
                }
                yield return new WaitForEndOfFrame();
            }

            // Starts the character at 0.6 of its neutral cycle, while the player model starts at
            // 0.
            playerModel.SpecialPresentAnimator.Play("neutral_00",0,0);
            soulModel.CharacterAnimator.Play("neutral_00",0,0.6f);

            // Captures the ability held before the present, so the popup after the result can tell
            // whether it changed.
            Master.ParsedSkill acquiredSkill = null;
            heartyStatus.FindAcquiredSkill(SelectUserCharacter, skillList, characterSkillList, out acquiredSkill, out currentHeartyAbility);
            startDemoUI.StartDemoTween.PlayForward();

            // The callback marks the tutorial as done, and the loop waits for it before the back
            // key is enabled.
            bool isWaitTutorial = false;
            tutorial.Run(Constant.OptionalTutorial.Topic.SpecialPresent, () => { isWaitTutorial = true; });

            while (!isWaitTutorial)
            {
                yield return new WaitForEndOfFrame();
            }

            UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Hide();
            IsActiveBackKey = true;
        }

        public void OnClickBackButton()
        {
            Navigator.Replace("HeartyScene");
        }

        /// <summary>
        /// Only has an effect while SpecialMessageDemo is in its wait loop.
        /// </summary>
        public void OnClickSpecialPresentSkipButton()
        {
            IsSpecialMessageSkip = true;
        }

        /// <summary>
        /// Requests the reaction for the used item. The callback stores the liking id that Present
        /// reads and closes the item list.
        /// </summary>
        public void UpdateHeartyReaction(UIHeartyItem useItem)
        {
            HeartyReaction(useItem, (message, likingId, soundControlId) => {
                ReactionLikingID = likingId;
                heartyItemList.CloseListWindow();
            });
        }

        /// <summary>
        /// Runs when the object data has loaded. It fills the swipe voice pools, hooks the item-use
        /// event and starts the voice load, then sets IsLoadedHeartyObjectData last so
        /// WaitLoadHeartyData sees the name label already set.
        /// </summary>
        public void OnCompleteHeartyObjectDataLoader(HeartyObjectDataLoader loader)
        {
            SetLoadedHeartyObjectData(loader);
            startDemoUI.UnitNameLabel.text = SelectCharacter.Name;

            // Liking type 3 supplies the success swipe voices and type 4 the failed ones. If
            // either is absent, its pool stays empty and no voice plays in that state.
            Master.ParsedCharacterLiking successLiking = likingList.Find((data) => { return data.LikingType == 3L; });
            Master.ParsedCharacterLiking faildLiking = likingList.Find((data) => { return data.LikingType == 4L; });

            // New lists replace any previous contents, so a second call does not duplicate
            // entries.
            SwipeSuccessVoiceIDList = new List<long>();
            SwipeFaildVoiceIDList = new List<long>();
            if (successLiking != null)
            {
                // WordsList is a comma-separated list of word ids. long.Parse throws on any entry
                // that is not a number, while ids with no matching word or no voice are skipped.
                string[] SuccessSplit = successLiking.WordsList.Split(',');

                for (int i = 0; i < SuccessSplit.Length; i++)
                {
                    long wordId = long.Parse(SuccessSplit[i]);
                    Master.ParsedCharacterLikingWords word = likingWordsList.Find(x => { return x.Id == wordId; });
                    if (word == null)
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(word.VoiceId))
                    {
                        continue;
                    }
                    SwipeSuccessVoiceIDList.Add(long.Parse(word.VoiceId));
                }
            }
            if (faildLiking != null)
            {
                string[] failedSplit = faildLiking.WordsList.Split(',');

                for (int i = 0; i < failedSplit.Length; i++)
                {
                    long wordId = long.Parse(failedSplit[i]);
                    Master.ParsedCharacterLikingWords word = likingWordsList.Find(x => { return x.Id == wordId; });
                    if (word == null)
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(word.VoiceId))
                    {
                        continue;
                    }
                    SwipeFaildVoiceIDList.Add(long.Parse(word.VoiceId));
                }
            }

            // Each use disables the back key, stores the item id, requests the reaction and starts
            // the Present chain.
            heartyItemList.UseItemEvent += (item, response) =>
            {
                IsActiveBackKey = false;
                UseItemID = item.ItemData.Id.ToString();
                // アイテムに対するリアクション情報取得
                UpdateHeartyReaction(item);

                StartCoroutine(Present());
            };

            // The voice load updates the status display before reporting completion to Initialize.
            StartCoroutine(LoadLikingVoice(() =>
            {
                UpdateHeartyStatus();
                IsLoadedLikingVoice = true;
            }));

            IsLoadedHeartyObjectData = true;
        }
        /// <summary>
        /// Hides the menus, starts the present motions and the camera correction, and waits for the
        /// action animation. It then plays the reaction motion, waits for the correction to finish,
        /// matches the background camera to the main camera and moves the background model. Finally
        /// it waits for the reaction to end and starts the touch-phase intro.
        /// </summary>
        IEnumerator Present()
        {
            backButtonTween.PlayForward();
            heartyStatusTween.PlayForward();
            lowerUI.SetActive(false);
            playerModel.AnimationControl.SetMotion(SpecialPresentAnimation.AnimationName.Present);
            soulModel.CharacterAnimator.CrossFade("action_00",0.1f,0, 0);
            sizeCorrectionSetting.PlayCameraAnimation();
            bool IsFinishHeightCorrection = false;
            bool IsFinishAngleCorrection = false;
            // The height and angle corrections run in parallel for the length of the camera move
            // clip, and each sets its own flag when done.
            StartCoroutine(
                sizeCorrectionSetting.CorrectionHeight(playerModel.BodySize, soulModel.BodySize, soulModel.BaseType, sizeCorrectionSetting.CameraMoveAnimation.clip.length,
                () =>
                {
                    IsFinishHeightCorrection = true;
                }));
            StartCoroutine(
                sizeCorrectionSetting.CorrectionAngle(playerModel.BodySize, soulModel.BodySize, sizeCorrectionSetting.CameraMoveAnimation.clip.length,
                () =>
                {
                    IsFinishAngleCorrection = true;
                }));

            // Checks the state name first because the cross-fade takes effect over frames. It
            // waits until action_00 is current and has played through once, with normalizedTime at
            // 1 or more.
            while (!soulModel.CharacterAnimator.GetCurrentAnimatorStateInfo(0).IsName("action_00") || soulModel.CharacterAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                yield return new WaitForEndOfFrame();
            }

            // The reaction motion is GetReactionId plus 1, cast to the animation enum.
            soulModel.AnimationControl.SetMotion((SpecialPresentAnimation.AnimationName)(GetReactionId(ReactionLikingID) + 1));

            while (sizeCorrectionSetting.IsPlayingAnimation() || !IsFinishHeightCorrection || !IsFinishAngleCorrection)
            {
                yield return new WaitForEndOfFrame();
            }

            // Copies the corrected pose and field of view, so the background camera frames the
            // background the same way the main camera does.
            camera3DBackground.transform.localPosition = camera3DMain.transform.localPosition;
            camera3DBackground.transform.localRotation = camera3DMain.transform.localRotation;
            camera3DBackground.fieldOfView = camera3DMain.fieldOfView;

            playerModel.DisableCharacter();

            // Moving the model under BackgroundParent and onto its layer decides which camera
            // renders it from here on.
            if(UseTownObject != null)
            {
                UseTownObject.transform.SetParent(TownData.BackgroundParent);
                NGUITools.SetChildLayer(UseTownObject.transform, TownData.BackgroundParent.gameObject.layer);
            }

            while (soulModel.AnimationControl.IsPlaying((SpecialPresentAnimation.AnimationName)(GetReactionId(ReactionLikingID) + 1)))
            {
                yield return new WaitForEndOfFrame();
            }

            StartCoroutine(PhysicalContactStartDemo());
        }

        /// <summary>
        /// Shows the touch-phase title, resets the timer to full and the gauge to empty, waits 1.5
        /// s and runs the tutorial, then hides the title and starts the countdown.
        /// </summary>
        IEnumerator PhysicalContactStartDemo()
        {
            physicalContactStartDemoUI.TitleTween.PlayForward();
            physicalContactModeUI.RootObjectTweenAlpha.PlayForward();
            physicalContactModeUI.Timer.fillAmount = 1f;
            physicalContactModeUI.Gauge.fillAmount = 0f;
            soulModel.AnimationControl.SetMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNeutral);

            yield return new WaitForSeconds(1.5f);

            bool isWaitTutorial = false;
            tutorial.Run(Constant.OptionalTutorial.Topic.SkinshipMode, () => { isWaitTutorial = true; });
            while (!isWaitTutorial)
            {
                yield return new WaitForEndOfFrame();
            }

            physicalContactStartDemoUI.TitleTween.PlayReverse();
            StartCoroutine(PhysicalContactTime());
        }
        /// <summary>
        /// Enables drag input and places the moving target near the character's head. Each frame it
        /// moves the target and counts down until time runs out or the gauge is full, then restores
        /// input and starts the finish demo.
        /// </summary>
        IEnumerator PhysicalContactTime()
        {
            RegisterPhysicalContactModeInput();

            UniqueComponent<TouchEffect>.Instance.EffectOff();
            physicalContactModeUI.HappyPointEffect.gameObject.SetActive(true);
            // Projects the head from world space to the screen through the main 3D camera, then
            // back into the middle camera's world space with z set to 0, because the target effect
            // lives in that space.
            Vector3 HeadPosition = camera3DMain.WorldToScreenPoint(soulModel.HeadTransform.position);
            HeadPosition = camera3DMiddle.ScreenToWorldPoint(HeadPosition);
            HeadPosition = new Vector3(HeadPosition.x, HeadPosition.y , 0);
            physicalContactModeUI.HappyPointEffect.position = HeadPosition;
            Vector3 TargetPosition = physicalContactModeUI.HappyPointEffect.position;

            CurrentHappyPoint = 0;


            IsPhysicalContactMode = true;

            float CountDownTimer = PhysicalContactActionTime;

            bool isForceFinish = false;

            // The gauge check runs at the top of the loop, so a gauge that fills during a frame
            // ends the phase on the next pass.
            while (0 < CountDownTimer && !isForceFinish)
            {
                if (1f <= physicalContactModeUI.Gauge.fillAmount)
                {
                    isForceFinish = true;
                }
                // When the target has reached its goal, a new goal is drawn in a box from -0.5 to
                // +0.5 in x and -0.3 to +1.1 in y around the head. Draws closer than 0.5 are
                // retried, so each move covers at least that distance.
                if(TargetPosition == physicalContactModeUI.HappyPointEffect.position)
                {
                    float NextDistance = 0;
                    do
                    {
                        float TargetPositionX = UnityEngine.Random.Range(HeadPosition.x - 0.5f, HeadPosition.x + 0.5f);
                        float TargetPositionY = UnityEngine.Random.Range(HeadPosition.y - 0.3f, HeadPosition.y + 1.1f);
                        TargetPosition = new Vector3(TargetPositionX, TargetPositionY, physicalContactModeUI.HappyPointEffect.position.z);
                        NextDistance = Vector3.Distance(TargetPosition, physicalContactModeUI.HappyPointEffect.position);
                        if (NextDistance < 0)
                        {
                            NextDistance = -NextDistance;
                        }
                    }
                    while (NextDistance < 0.5f) ;
                }

                // Moves at HappyPointSpeedRate times 0.25 units per second; with a rate of 2, that
                // is 0.5 units per second.
                physicalContactModeUI.HappyPointEffect.position = Vector3.MoveTowards(physicalContactModeUI.HappyPointEffect.position, TargetPosition, Time.deltaTime * HappyPointSpeedRate * 0.25f);

                yield return new WaitForEndOfFrame();
                // The timer fill falls linearly with the time left. With a 15 s limit and 6 s left
                // it shows 0.4.
                CountDownTimer -= Time.deltaTime;
                physicalContactModeUI.Timer.fillAmount = Mathf.InverseLerp(0f, PhysicalContactActionTime, CountDownTimer);
            }

            // Clearing this stops Update from writing the gauge, so the final fill decides success
            // for the later stages.
            IsPhysicalContactMode = false;
            physicalContactModeUI.Timer.fillAmount = 0f;
            UnregisterPhysicalContactModeInput();

            UniqueComponent<TouchEffect>.Instance.EffectOn();
            physicalContactModeUI.HappyPointEffect.gameObject.SetActive(false);

            StartCoroutine(PhysicalContactFinishDemo());
        }
        /// <summary>
        /// On success, shows the effects for the model type, resets the motion, plays the success
        /// motion for the length of the current animator state, then holds the success pose for 1
        /// s. On failure, shows the failure effect and waits 2 s. Both paths start ResultDemo.
        /// </summary>
        IEnumerator PhysicalContactFinishDemo()
        {
            if(physicalContactModeUI.IsSuccessPhysicalContact())
            {
                switch (soulModel.BaseType)
                {
                    case BaseModelType.Man:
                        physicalContactFinishDemoUI.ManSuccessBackgorundEffect.SetActive(true);
                        physicalContactFinishDemoUI.ManSuccessForegroundEffect.SetActive(true);
                        break;
                    case BaseModelType.Woman:
                        physicalContactFinishDemoUI.WomanSuccessBackgorundEffect.SetActive(true);
                        physicalContactFinishDemoUI.WomanSuccessForegroundEffect.SetActive(true);
                        break;
                }
                yield return new WaitForSeconds(0.1f);

                // The default motion is set one frame before the success motion, so the success
                // motion starts from a reset state.
                soulModel.AnimationControl.SetDefaultMotion();

                yield return new WaitForEndOfFrame();

                soulModel.AnimationControl.SetMotion(SpecialPresentAnimation.AnimationName.PhysicalContactSuccess);

                yield return new WaitForEndOfFrame();
                // Counts frame time up to the length, in seconds, that layer 0 reports for its
                // current state.
                float waitTime = 0;

                while (waitTime < soulModel.CharacterAnimator.GetCurrentAnimatorStateInfo(0).length)
                {
                    yield return new WaitForEndOfFrame();
                    waitTime += Time.deltaTime;
                }

                soulModel.AnimationControl.SetMotion(SpecialPresentAnimation.AnimationName.PhysicalContactSuccessNeutral);

                yield return new WaitForSeconds(1f);
            }
            else
            {
                physicalContactFinishDemoUI.FaildEffect.SetActive(true);
                soulModel.AnimationControl.SetMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNeutral);

                yield return new WaitForSeconds(2f);
            }

            StartCoroutine(ResultDemo());
        }
        /// <summary>
        /// Sends the result and waits for either callback, then shows the experience gained. After
        /// that it refreshes the status, waits for the gauge animation, shows any newly unlocked
        /// ability, and either continues to the message or returns to HeartyScene.
        /// </summary>
        IEnumerator ResultDemo()
        {
            physicalContactModeUI.RootObjectTweenAlpha.PlayReverse();
            heartyStatusTween.PlayReverse();
            // Success is sent as "1" or "0" and is read from the same gauge test used in the
            // finish demo.
            string success = physicalContactModeUI.IsSuccessPhysicalContact() ? "1" : "0";
            IsFinishPhysicalContactCommunication = false;
            RequestHelper.EndSpecialPresent(this, UseItemID, "1", UniqueComponent<gv>.Instance.SelectHeartyUserCharaterId.ToString(), success, new RequestOption.EnableInvisibleFilter());
            // 通信が完了するまで待つ
            while (!IsFinishPhysicalContactCommunication)
            { 
                yield return new WaitForEndOfFrame();
            }
            // The gain is the character's FriendlyExp in the user data after the request, minus
            // SelectUserCharacter's value; 1250 against 1000 shows 200.
            Model.User.Character nextCharacter = UniqueComponent<gv>.Instance.UserData.CharacterList.Find(x => x.CharacterId == selectCharacterID);
            resultUI.ExpTween.PlayForward();

            resultUI.ExpNumber.Value = (int)(nextCharacter.FriendlyExp - SelectUserCharacter.FriendlyExp);
            resultUI.ExpValueGrid.Reposition();
            resultUI.ExpGrid.Reposition();
            yield return new WaitForSeconds(3f);

            UpdateHeartyStatus();
            resultUI.ExpTween.PlayReverse();

            // Waits until the status gauge has finished animating to the refreshed values before
            // the popup can appear.
            while (heartyStatus.IsGaugeUpdate())
            {
                yield return new WaitForEndOfFrame();
            }

            yield return new WaitForSeconds(2f);

            // Yielding on the started coroutine blocks here until the popup, if one is shown, has
            // been closed.
            yield return StartCoroutine(OpenUnlockHeartyAbilityPopUp());
            if (physicalContactModeUI.IsSuccessPhysicalContact())
            {
                StartCoroutine(SpecialMessageDemo());
            }
            else
            {
                Navigator.Replace("HeartyScene");
            }
        }
        /// <summary>
        /// Picks a random word from liking type 5 and returns to HeartyScene if there is none.
        /// Otherwise it zooms both cameras, shows the text and plays its voice. It waits at least
        /// the minimum time, then until both the voice and the text time have ended or skip is
        /// pressed, and then returns.
        /// </summary>
        IEnumerator SpecialMessageDemo()
        {
            IsSpecialMessageSkip = false;
            Master.ParsedCharacterLiking likingData = likingList.Find((data) => { return data.LikingType == 5L; });

            if(likingData == null)
            {
                Navigator.Replace("HeartyScene");
                yield break;
            }

            string[] words = likingData.WordsList.Split(',');
            // Random.Range with int bounds excludes the upper bound, so every index of the list
            // can be chosen.
            long wordId = long.Parse(words.ElementAt(UnityEngine.Random.Range(0, words.Count())));

            Master.ParsedCharacterLikingWords word = likingWordsList.Find(x => { return x.Id == wordId;});

            if (word == null)
            {
                Navigator.Replace("HeartyScene");
                yield break;
            }

            heartyStatusTween.PlayForward();


            physicalContactFinishDemoUI.StopLoop(soulModel.BaseType);
            yield return new WaitForSeconds(2f);

            specialMessageUI.SpecialMessageEffect.SetActive(true);

            // Both zooms start from the cameras' current field of view, which Present made equal,
            // and end at the same configured value.
            specialMessageUI.MainCameraZoomTween.from = camera3DMain.fieldOfView;
            specialMessageUI.MainCameraZoomTween.to = sizeCorrectionSetting.SpecialMessageZoomFovValue;
            specialMessageUI.BackgroundCameraZoomTween.from = camera3DBackground.fieldOfView;
            specialMessageUI.BackgroundCameraZoomTween.to = sizeCorrectionSetting.SpecialMessageZoomFovValue;


            specialMessageUI.MainCameraZoomTween.PlayForward();
            specialMessageUI.BackgroundCameraZoomTween.PlayForward();

            yield return new WaitForSeconds(1f);
            soulModel.CharacterAnimator.CrossFade("sp-message_00", 0.1f, 0, 0);
            specialMessageUI.SpecialMessageLabel.text = word.Words;
            specialMessageUI.SpecialMessageTween.PlayForward();
            string voiceCue = Constant.CharacterVoice.ConvertId2CueName(word.VoiceId, Constant.CharacterVoice.Timing.Common);
            int playingVoiceId = Sound.PlayVoice(voiceCue, null, BRASALIO.Sound.Constant.BehaviorSwitch.BlockRequest, BRASALIO.Sound.Constant.BehaviorSwitch.BlockPlayed, false);

            // The skip button appears only after the minimum wait, so the message cannot be
            // skipped at once.
            float MinWaitCount = 0f;
            float TextLengthWaitCount = 0f;
            float TextLengthWaitTime = (word.Words.Length * SpecialMessageWaitTimeParTextLength);
            while (MinWaitCount < SpecialMessageMinWaitTime)
            {
                yield return new WaitForEndOfFrame();
                MinWaitCount += Time.deltaTime;
            }
            specialMessageUI.SkipButton.SetActive(true);
            // Without a skip, the loop ends only after the voice has stopped and the text time has
            // passed, whichever comes later.
            while ((Sound.IsPlaying(playingVoiceId) || TextLengthWaitCount < TextLengthWaitTime) && !IsSpecialMessageSkip)
            {
                yield return new WaitForEndOfFrame();
                TextLengthWaitCount += Time.deltaTime;
            }

            specialMessageUI.SpecialMessageTween.PlayReverse();

            // A skip leaves at once, while a normal end holds for 1 s after the text fades.
            if (!IsSpecialMessageSkip)
            {
                yield return new WaitForSeconds(1f);
            }

            Navigator.Replace("HeartyScene");
        }
        /// <summary>
        /// Staged reveal of the title: 1 s after the object data arrives, the title; 0.4 s later,
        /// the unit name; 0.4 s later, every assigned effect tween and the sound.
        /// </summary>
        IEnumerator WaitLoadHeartyData()
        {
            while (!IsLoadedHeartyObjectData)
            {
                yield return new WaitForEndOfFrame();
            }

            yield return new WaitForSeconds(1f);
            startDemoUI.TitleTween.PlayForward();

            yield return new WaitForSeconds(0.4f);

            startDemoUI.UnitNameTween.PlayForward();

            yield return new WaitForSeconds(0.4f);

            for (int cnt = 0; cnt < startDemoUI.EffectTweenList.Count; cnt++)
            {
                if(startDemoUI.EffectTweenList[cnt].Alpha != null)
                {
                    startDemoUI.EffectTweenList[cnt].Alpha.PlayForward();
                }
                if (startDemoUI.EffectTweenList[cnt].Scale != null)
                {
                    startDemoUI.EffectTweenList[cnt].Scale.PlayForward();
                }
                if (startDemoUI.EffectTweenList[cnt].Rotation != null)
                {
                    startDemoUI.EffectTweenList[cnt].Rotation.PlayForward();
                }
            }

            Sound.PlaySE("SE_UI_SpecialPresent");
        }

        #endregion

        #region Model Load

        /// <summary>
        /// Fetches the background bundle, instantiates it under MainParent at the origin on that
        /// parent's layer, unloads the bundle and marks the town as loaded. A failure sets
        /// IsLoadFailed, and also IsLoadFailedN9999 when the error message contains N9999.
        /// </summary>
        void LoadBackgroundModel(string path)
        {
            Takamagahara.assets.Fetch<GameObject>(new AssetRequest { AssetBundleName = path })
                .Then(obj => {
                UseTownObject = Instantiate(obj);
                UseTownObject.transform.SetParent(TownData.MainParent);
                UseTownObject.transform.localPosition = Vector3.zero;
                NGUITools.SetChildLayer(UseTownObject.transform, TownData.MainParent.gameObject.layer);
                UseTownObject.SetActive(true);
                Takamagahara.assetBundles.Unload(path);
                IsLoadedTownModel = true;
                return obj;
            })
            .Catch(e => {
                IsLoadFailed = true;
                if (e.Message.IndexOf("N9999") >= 0)
                {
                    IsLoadFailedN9999 = true;
                }
            });
        }

        #endregion

        #region  Physical Contact Method

        /// <summary>
        /// Must be paired with the unregister call below. PhysicalContactTime does both around its
        /// loop, so drag handlers act only during the countdown.
        /// </summary>
        void RegisterPhysicalContactModeInput()
        {
            IT_Gesture.onDraggingStartE += OnDragStart;
            IT_Gesture.onDraggingE += OnDragging;
            IT_Gesture.onDraggingEndE += OnDragEnd;
        }
        void UnregisterPhysicalContactModeInput()
        {
            IT_Gesture.onDraggingStartE -= OnDragStart;
            IT_Gesture.onDraggingE -= OnDragging;
            IT_Gesture.onDraggingEndE -= OnDragEnd;
        }
        /// <summary>
        /// Classifies a new touch. It is Success within HappyPointTapRange pixels of the target,
        /// Failed on the character's collider, and Neutral otherwise, with the first voice left
        /// pending. The first two cases play a voice and a motion at once, and every case resets
        /// the voice and state counters.
        /// </summary>
        void OnDragStart(DragInfo dragInfo)
        {
            SwipeSuccessVoiceIntervalCount = 0f;
            SwipeFaildVoiceIntervalCount = 0f;
            SwipeStateChangeIntervalCount = 0f;

            float TargetDistance = CalcurateFingerAndTargetDistance(dragInfo.pos, physicalContactModeUI.HappyPointEffect.position);

            NowState = PhysicalContactModeState.Neutral;

            IsFirstSwipeEffect = true;

            if (TargetDistance < HappyPointTapRange)
            {
                NowState = PhysicalContactModeState.Success;
                PlayPhysicalContactVoice(NowState);
                ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactHappy);
            }
            else
            {
                if (CheckCharacterBodyTouch(dragInfo.pos))
                {
                    NowState = PhysicalContactModeState.Failed;
                    PlayPhysicalContactVoice(NowState);
                    ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNormal);
                }
                else
                {
                    IsFirstSwipeEffect = false;
                }
            }

            // Turning the swipe effect off and back on at the finger's position restarts it there
            // for every new touch.
            physicalContactModeUI.SwipeEffect.SetActive(false);
            if (!physicalContactModeUI.SwipeEffect.activeSelf)
            {
                Vector3 dragWorldPosition = camera3DMiddle.ScreenToWorldPoint(dragInfo.pos);
                physicalContactModeUI.SwipeRingEffect.transform.position = new Vector3(dragWorldPosition.x, dragWorldPosition.y, physicalContactModeUI.SwipeEffect.transform.position.z);
                physicalContactModeUI.SwipeEffect.SetActive(true);
            }
        }
        void OnDragEnd(DragInfo dragInfo)
        {
            SwipeSuccessVoiceIntervalCount = 0f;
            SwipeFaildVoiceIntervalCount = 0f;
            ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNeutral);
        }
        /// <summary>
        /// Per drag frame, moves the ring to the finger and adds points while the finger is within
        /// HappyPointSwipeRange of the target. It then plays voices and motions for the current
        /// state and re-checks the state when it has lasted its interval or is still Neutral.
        /// </summary>
        void OnDragging(DragInfo dragInfo)
        {
            float TargetDistance = CalcurateFingerAndTargetDistance(dragInfo.pos, physicalContactModeUI.HappyPointEffect.position);

            Vector3 dragWorldPosition = camera3DMiddle.ScreenToWorldPoint(dragInfo.pos);

            if (physicalContactModeUI.SwipeRingEffect != null)
            {
                physicalContactModeUI.SwipeRingEffect.position = new Vector3(dragWorldPosition.x, dragWorldPosition.y, physicalContactModeUI.SwipeRingEffect.position.z);
            }

            bool isTappingPosition = TargetDistance < HappyPointSwipeRange;
            bool isTouchCharacter = CheckCharacterBodyTouch(dragInfo.pos);

            // Points scale with the finger's movement this frame. A 20-pixel move with factor 1
            // adds 20, so a maximum of 10000 needs 10000 pixels of movement near the target.
            float addPoint = dragInfo.delta.magnitude * HappyPointDistanceFactor;
            if (isTappingPosition)
            {
                CurrentHappyPoint += addPoint;

                TotalAddPoint += addPoint;

                if (!physicalContactModeUI.HappyEffect01.isPlaying)
                {
                    physicalContactModeUI.HappyEffect01.Play();
                }
                if (!physicalContactModeUI.HappyEffect02.isPlaying)
                {
                    physicalContactModeUI.HappyEffect02.Play();
                }

                if (HappyPointEffectEmitPoint <= TotalAddPoint)
                {
                    Sound.PlaySE("SE_UI_SpecialPresent_Tap");
                    TotalAddPoint = 0;
                    physicalContactModeUI.HappyEffectParent01.position = new Vector3(dragWorldPosition.x, dragWorldPosition.y, physicalContactModeUI.HappyEffectParent01.position.z);
                    physicalContactModeUI.HappyEffectParent02.position = new Vector3(dragWorldPosition.x, dragWorldPosition.y, physicalContactModeUI.HappyEffectParent02.position.z);
                }
            }
            else
            {
                if (physicalContactModeUI.HappyEffect01.isPlaying)
                {
                    physicalContactModeUI.HappyEffect01.Stop();
                }
                if (physicalContactModeUI.HappyEffect02.isPlaying)
                {
                    physicalContactModeUI.HappyEffect02.Stop();
                }
            }

            bool IsChangeState = false;

            // In the Success test, && binds tighter than ||, so a pending first voice plays right
            // away. Otherwise a voice needs the last one finished and the interval elapsed.
            switch (NowState)
            {
                case PhysicalContactModeState.Success:
                    if ((!PlayingSwipeVoiceID.HasValue || !Sound.IsPlaying(PlayingSwipeVoiceID.Value)) && HappyPointVoiceInterval <= SwipeSuccessVoiceIntervalCount || !IsFirstSwipeEffect)
                    {
                        PlayPhysicalContactVoice(NowState);
                        ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactHappy);
                        IsFirstSwipeEffect = true;
                    }

                    SwipeSuccessVoiceIntervalCount += Time.deltaTime;
                    SwipeFaildVoiceIntervalCount = 0f;
                    // Success is re-checked after HappyPointSwipeStateChangeSuccess seconds, and
                    // Failed after HappyPointSwipeStateChangeFaild seconds.
                    IsChangeState = SwipeStateChangeIntervalCount >= HappyPointSwipeStateChangeSuccess;
                    break;
                case PhysicalContactModeState.Failed:
                    // Failed voices and motions play only while the finger is on the character's
                    // body. Off the body, the character returns to neutral.
                    if (isTouchCharacter)
                    {
                        if (!PlayingSwipeVoiceID.HasValue || !Sound.IsPlaying(PlayingSwipeVoiceID.Value))
                        {
                            if (HappyPointVoiceInterval <= SwipeFaildVoiceIntervalCount || !IsFirstSwipeEffect)
                            {
                                PlayPhysicalContactVoice(NowState);
                                ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNormal);
                                IsFirstSwipeEffect = true;
                            }
                        }

                        SwipeSuccessVoiceIntervalCount = 0f;
                        SwipeFaildVoiceIntervalCount += Time.deltaTime;
                    }
                    else
                    {
                        ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName.PhysicalContactNeutral);
                    }
                    IsChangeState = SwipeStateChangeIntervalCount >= HappyPointSwipeStateChangeFaild;
                    break;
                default:
                    break;
            }

            // The new state depends only on the swipe range, so a finger off the body also becomes
            // Failed. A changed state clears IsFirstSwipeEffect, so its voice plays on the next
            // frame.
            if (IsChangeState || NowState == PhysicalContactModeState.Neutral)
            {
                SwipeStateChangeIntervalCount = 0;
                PhysicalContactModeState old = NowState;
                NowState = isTappingPosition ? PhysicalContactModeState.Success : PhysicalContactModeState.Failed;
                if(NowState != old)
                {
                    IsFirstSwipeEffect = false;
                }
            }
            SwipeStateChangeIntervalCount += Time.deltaTime;
        }

        /// <summary>
        /// Projects the target, with z set to 0, through the 2D camera into screen pixels, and
        /// returns its 2D distance to the finger's screen position. The Vector2 conversion drops z.
        /// </summary>
        float CalcurateFingerAndTargetDistance(Vector3 fingerPosition, Vector3 targetPosition)
        {
            Vector3 targetInScreenPosition = new Vector3(targetPosition.x, targetPosition.y, 0);
            targetInScreenPosition = camera2DMain.WorldToScreenPoint(targetInScreenPosition);
            float Distance = UnityEngine.Vector2.Distance(targetInScreenPosition, fingerPosition);

            if (Distance < 0f)
            {
                Distance *= -1f;
            }

            return Distance;
        }

        /// <summary>Swipe時にキャラに当たっているかを取得する</summary>
        /// <param name="dragPos"></param>
        /// <returns>当たってる=true/当たってない=false</returns>
        bool CheckCharacterBodyTouch(Vector3 dragPos)
        {
            RaycastHit ray;
            Ray rayPos = camera3DMain.ScreenPointToRay(dragPos);

            if(!UnityEngine.Physics.Raycast(rayPos, out ray, 100f))
            {
                return false;
            }
            return  ray.collider.gameObject == soulModel.CharacterCollider.gameObject;
        }

        /// <summary>
        /// Draws a voice without replacement from the remaining pool for the state, refilling it
        /// from the full pool when empty. With three voices, each plays once in random order before
        /// any repeats. A drawn voice is discarded if another swipe voice is still playing.
        /// </summary>
        void PlayPhysicalContactVoice(PhysicalContactModeState state)
        {
            long? voiceId = null;
            switch (state)
            {
                case PhysicalContactModeState.Success:
                    if (0 < SwipeSuccessVoiceIDList.Count)
                    {
                        if(UseSuccessVoiceIDList.Count <= 0)
                        {
                            UseSuccessVoiceIDList = new List<long> (SwipeSuccessVoiceIDList);
                        }
                        int randIndex = UnityEngine.Random.Range(0, UseSuccessVoiceIDList.Count);
                        if (randIndex < UseSuccessVoiceIDList.Count)
                        {
                            voiceId = UseSuccessVoiceIDList[randIndex];
                            UseSuccessVoiceIDList.RemoveAt(randIndex);
                        }
                    }
                    break;
                case PhysicalContactModeState.Failed:
                    if (0 < SwipeFaildVoiceIDList.Count)
                    {
                        if (UseFaildVoiceIDList.Count <= 0)
                        {
                            UseFaildVoiceIDList = new List<long>(SwipeFaildVoiceIDList);
                        }
                        int randIndex = UnityEngine.Random.Range(0, UseFaildVoiceIDList.Count);
                        if (randIndex < UseFaildVoiceIDList.Count)
                        {
                            voiceId = UseFaildVoiceIDList[randIndex];
                            UseFaildVoiceIDList.RemoveAt(randIndex);
                        }
                    }
                    break;
            }
            if (voiceId.HasValue)
            {
                if (!PlayingSwipeVoiceID.HasValue || !Sound.IsPlaying(PlayingSwipeVoiceID.Value))
                {
                    string voiceCue = Constant.CharacterVoice.ConvertId2CueName(voiceId.Value);
                    PlayingSwipeVoiceID = Sound.PlayVoice(voiceCue, null, BRASALIO.Sound.Constant.BehaviorSwitch.BlockPlayed, BRASALIO.Sound.Constant.BehaviorSwitch.BlockPlayed, false);
                    SwipeFaildVoiceIntervalCount = 0f;
                    SwipeSuccessVoiceIntervalCount = 0f;
                }
            }
        }

        /// <summary>
        /// Ignores a request for the motion already selected, so a drag that stays in one state
        /// does not restart its motion every frame.
        /// </summary>
        void ChangePhysicalContactMotion(SpecialPresentAnimation.AnimationName animationName)
        {
            if(animationName == NowSelectMotionType)
            {
                return;
            }

            NowSelectMotionType = animationName;

            switch (animationName)
            {
                case SpecialPresentAnimation.AnimationName.PhysicalContactHappy:
                    soulModel.AnimationControl.SetMotion(animationName);
                    break;
                case SpecialPresentAnimation.AnimationName.PhysicalContactNormal:
                    soulModel.AnimationControl.SetMotion(animationName);
                    break;
                default:
                    soulModel.AnimationControl.SetMotion(animationName);
                    break;
            }
        }

        /// <summary>
        /// Waits until the current layer 0 state has played through once, then switches to the
        /// given motion.
        /// </summary>
        IEnumerator WaitMotionFinish(SpecialPresentAnimation.AnimationName nextMotionName)
        {
            while (soulModel.CharacterAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                yield return new WaitForEndOfFrame();
            }
            
            soulModel.AnimationControl.SetMotion(nextMotionName);
        }
        #endregion

        /// <summary>
        /// Looks up the ability acquired after the result and, if it differs from the one captured
        /// before the present, shows an unlock popup and waits for it to close. Recording the new
        /// ability prevents announcing it twice.
        /// </summary>
        IEnumerator OpenUnlockHeartyAbilityPopUp()
        {
            Master.ParsedSkill acquiredSkill = null;
            Master.ParsedCharacterSkill acquiredCharacterSkill = null;
            heartyStatus.FindAcquiredSkill(SelectUserCharacter, skillList, characterSkillList, out acquiredSkill, out acquiredCharacterSkill);
            if (acquiredSkill != null && acquiredCharacterSkill != null)
            {
                // With && binding tighter than ||, this reads as: a different ability than before,
                // or none before.
                if(currentHeartyAbility != null && currentHeartyAbility.Id != acquiredCharacterSkill.Id || currentHeartyAbility == null)
                {
                    string message = string.Format(Localization.Get("Label_Unlock_HeartyAbility"),
                    SelectCharacter.Name,
                    acquiredSkill.Name + string.Format(Localization.Get("Label_MenuCommon_Lv"), acquiredCharacterSkill.Level));
                    bool isClose = false;
                    UIMessageBox.Instance.Ok(
                        "Label_Unlock_HeartyAbility_Title",
                        message,
                        "Label_MessageBox_Ok",
                        (selected) => { isClose = true; },
                        UIMessageBox.Selected.No, null, true);

                    while (!isClose)
                    {
                        yield return new WaitForEndOfFrame();
                    }

                    currentHeartyAbility = acquiredCharacterSkill;
                }
            }
        }
        /// <summary>
        /// Both outcomes release the wait in ResultDemo. The response contents are not read here.
        /// </summary>
        public void OnEndSpecialPresent(EndSpecialPresentResponse response)
        {
            IsFinishPhysicalContactCommunication = true;
        }
        public void OnEndSpecialPresentFailed(string errorCode)
        {
            IsFinishPhysicalContactCommunication = true;
        }

    }
}
