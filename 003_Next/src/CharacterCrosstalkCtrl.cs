/*
 * Shows character banter in a speech balloon above a party member during battle. Once Initialize
 * has read the enable switch, a TalkStart coroutine picks the best table entry for a player-side
 * speaker with trigger id 0 and queues it. FindChainCrosstalk then queues replies whose trigger is
 * the previous speaker's character id, repeating until no new reply is found. TalkEvent drains
 * that queue one line at a time: it rolls each line's chance, sets the text and voice, and
 * animates the balloon in, shakes it, then animates it out. Each frame, Update keeps the balloon
 * over the current speaker, and ViewCheck hides the panel by alpha during certain phases;
 * isTalking blocks new talks until the queue is empty.
 */
using BRASALIO.Sound;
using static Constant;
using Next;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tables;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 掛け合い（キャラ会話）制御クラス
    /// </summary>
    public class CharacterCrosstalkCtrl : MonoBehaviour
    {
        /// <summary>
        /// 掛け合い文章情報
        /// </summary>
        public class CrosstalkData
        {
            public PlayerCtrl talkPlayer;
            public CharacterCrosstalkMessageSet messageSet;
        }

        [SerializeField] private UIPanel panel;                     // パネル

        [SerializeField] private Transform balloonTransform;        // 吹き出しトランスフォーム
        [SerializeField] private UISprite balloonBackground;        // 吹き出し背景
        [SerializeField] private UILabel balloonText;               // 吹き出しテキスト

        [SerializeField] private TweenScale balloonTween;           // 吹き出しトゥイーン
        [SerializeField] private TweenPosition shakeHorizontalTween;// 振動水平
        [SerializeField] private TweenPosition shakeVirticalTween;  // 振動垂直

        private bool isInitialize = false;                          // 初期化フラグ

        /// <summary>
        /// Stays false until Initialize has read the constant table; TalkStart, Update and
        /// ViewCheck all check it.
        /// </summary>
        private bool isEnableCharacterCrosstalk;                    // 掛け合い有効

        /// <summary>
        /// Set by TalkEvent for the whole chain, so TalkStart calls made in that time are dropped,
        /// not queued.
        /// </summary>
        private bool isTalking = false;                             // 会話中フラグ
        /// <summary>
        /// World-space offset from the speaker's position to the balloon anchor;
        /// CalculateBalloonPosition adds it before projecting to the screen.
        /// </summary>
        private Vector3 offset = new Vector3(-0.4f, 1.5f, 0.0f);
        /// <summary>
        /// Extra horizontal shift for the label, added after it is centred on its own width in
        /// SetupCrosstalkMessage.
        /// </summary>
        private float messageOffset = -23.0f;
        /// <summary>
        /// Speaker of the line being shown; Update follows this unit while isTalking is true.
        /// </summary>
        private PlayerCtrl talkPlayerCtrl;
        /// <summary>
        /// Lines of the current chain in speaking order: the opening line first, then the replies
        /// that FindChainCrosstalk adds.
        /// </summary>
        private Queue<CrosstalkData> crosstalkDataQueue = new Queue<CrosstalkData>();

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CharacterCrosstalkCtrl Instance { get; private set; }

        /// <summary>
        /// Awake
        /// </summary>
        private void Awake()
        {
            // Set before any Start runs, so other components can reach this one through Instance
            // from their own Start.
            Instance = this;

            // The battle scene holding the balloon is not part of the code: its widgets are made
            // here when none were given.
            if (balloonTransform == null)
            {
                panel = gameObject.AddComponent<UIPanel>();
                balloonTransform = new GameObject("Balloon").transform;
                balloonTransform.SetParent(transform, false);
                balloonBackground = balloonTransform.gameObject.AddComponent<UISprite>();
                balloonText = new GameObject("Text").AddComponent<UILabel>();
                balloonText.transform.SetParent(balloonTransform, false);
                balloonTween = balloonTransform.gameObject.AddComponent<TweenScale>();
                shakeHorizontalTween = balloonTransform.gameObject.AddComponent<TweenPosition>();
                shakeVirticalTween = balloonTransform.gameObject.AddComponent<TweenPosition>();
                balloonTransform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Start
        /// </summary>
        private void Start()
        {
            // Until Initialize finishes, every TalkStart call returns without doing anything.
            isInitialize = false;
            StartCoroutine(Initialize());
        }

        /// <summary>
        /// Update
        /// </summary>
        private void Update()
        {
            // Runs before the early return, so the panel hiding and the GameOver queue clearing
            // still apply when no talk is active.
            ViewCheck();

            if (!isTalking || talkPlayerCtrl == null || !isEnableCharacterCrosstalk)
            {
                return;
            }

            CalculateBalloonPosition();
        }

        /// <summary>
        /// 会話開始
        /// </summary>
        public IEnumerator TalkStart(CrossTalkTiming timing, List<PlayerCtrl> playerList)
        {
            // As an iterator, none of this runs until the caller starts or enumerates it; it ends
            // after its first step, once it has handed the display to TalkEvent.
            if (!isInitialize || isTalking || !isEnableCharacterCrosstalk)
            {
                yield break;
            }

            if (!Next.Tutorial.IntroductionTutorial.IsFinished)
            {
                yield break;
            }

            // Talks are never started in the History type of arena battle.
            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena &&
                ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
            {
                yield break;
            }

            var crosstalkDataList = new List<CrosstalkData>();

            // 条件に合っているクロストークデータを取得
            for (int i = 0; i < playerList.Count; ++i)
            {
                // Only player-side units can open a talk.
                if (playerList[i].Status.IsPlayerSide == false)
                {
                    continue;
                }

                // Trigger id 0 means only table entries with TriggerCharacterId 0 can open a talk;
                // replies are matched later against a real speaker id.
                var crosstalkData = CreateCrosstalkData(timing, playerList[i], 0);
                if (crosstalkData != null)
                {
                    crosstalkDataList.Add(crosstalkData);
                }
            }

            if (crosstalkDataList == null || crosstalkDataList.Count <= 0)
            {
                yield break;
            }

            // 優先度順に並び替え
            var targetData = crosstalkDataList.OrderByDescending(data => data.messageSet.crosstalk.Priority).FirstOrDefault();

            // The highest Priority wins; OrderByDescending is stable, so on a tie the unit earlier
            // in playerList wins.
            crosstalkDataQueue.Enqueue(targetData);

            // The whole reply chain is queued before TalkEvent starts, so the chain is fixed at
            // this point.
            FindChainCrosstalk(timing, targetData.talkPlayer);
            // Started on this component, so the talk outlives this iterator; its first step sets
            // isTalking straight away.
            StartCoroutine(TalkEvent());
        }

        /// <summary>
        /// 会話開始
        /// </summary>
        public IEnumerator TalkStart(CrossTalkTiming timing, PlayerCtrl player)
        {
            // Same flow as the list overload, but for one given speaker, so no priority choice is
            // needed for the opening line.
            if (!isInitialize || isTalking || !isEnableCharacterCrosstalk)
            {
                yield break;
            }

            if (player == null || player.Status == null || player.Status.IsPlayerSide == false)
            {
                yield break;
            }

            if (!Next.Tutorial.IntroductionTutorial.IsFinished)
            {
                yield break;
            }

            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena &&
                ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
            {
                yield break;
            }

            var crosstalkData = CreateCrosstalkData(timing, player, 0);
            if (crosstalkData == null)
            {
                yield break;
            }

            crosstalkDataQueue.Enqueue(crosstalkData);

            FindChainCrosstalk(timing, crosstalkData.talkPlayer);
            StartCoroutine(TalkEvent());
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private IEnumerator Initialize()
        {
            // Waits one frame at a time until the crosstalk table has loaded; if it stays empty,
            // the controller never becomes initialized.
            while (BattleUtility.Instance.Crosstalk.CrosstalkSetList.Count <= 0)
            {
                yield return null;
            }

            // Any nonzero value enables the feature, for example 1 or -1; only 0 turns it off.
            isEnableCharacterCrosstalk = Tables.ConstantProperty.Instance.GetInt64("ENABLE_CHARACTER_CROSSTALK") == 0 ? false : true;

            isInitialize = true;
        }

        /// <summary>
        /// クロストークメッセージのセットアップ
        /// </summary>
        private bool SetupCrosstalkMessage(CharacterCrosstalkMessageSet crosstalkMessageSet)
        {
            // Returning false makes TalkEvent drop the rest of the chain.
            if (crosstalkMessageSet == null)
            {
                return false;
            }

            // 発生対象か抽選
            var rand = Random.Range(0.0f, 1.0f);
            // Chance roll: with Weight 0.3, a roll of 0.5 skips the line and a roll of 0.2 shows
            // it; a Weight of 1 or more always shows it.
            if (rand > crosstalkMessageSet.crosstalk.Weight)
            {
                return false;
            }

            // テキスト設定
            this.balloonText.text = crosstalkMessageSet.crosstalk.MessageId;
            // Centres the label on the balloon and then shifts it; for a label 200 wide, x is -100
            // + -23 = -123.
            this.balloonText.transform.localPosition = new Vector3(-(balloonText.width / 2) + this.messageOffset, -2, 0);

            // 吹き出しの大きさ設定
            this.balloonBackground.width = 32 + balloonText.width;
            // The background grows with the text: for a label 200 wide and 40 high, it becomes 232
            // by 55.
            this.balloonBackground.height = balloonText.height + 15;

            // Voice再生
            if (!string.IsNullOrEmpty(crosstalkMessageSet.crosstalk.VoiceId))
            {
                // The voice starts here, before TalkEvent waits for the line's DelayTime, so sound
                // can come before the balloon appears.
                var cueName = Constant.CharacterVoice.ConvertId2CueName(crosstalkMessageSet.crosstalk.VoiceId, Constant.CharacterVoice.Timing.Common);
                Sound.PlayVoice(cueName, null, BRASALIO.Sound.Constant.BehaviorSwitch.EndPlay, BRASALIO.Sound.Constant.BehaviorSwitch.EndPlay, false);
            }

            return true;
        }

        /// <summary>
        /// 会話演出
        /// </summary>
        private IEnumerator TalkEvent()
        {
            isTalking = true;

            while (crosstalkDataQueue.Count > 0)
            {
                // Each loop shows one line; its total time is DelayTime + 3 s + twice the balloon
                // tween's duration.
                var data = crosstalkDataQueue.Dequeue();
                // A failed chance roll or a missing speaker ends the whole chain, not just this
                // line; remaining queued replies are discarded.
                if (data.talkPlayer == null || !SetupCrosstalkMessage(data.messageSet))
                {
                    crosstalkDataQueue.Clear();
                    break;
                }

                // Set before the delay, so Update already tracks this speaker while the balloon is
                // still hidden.
                talkPlayerCtrl = data.talkPlayer;

                if (data.messageSet.condition.DelayTime > 0.0f)
                {
                    yield return new WaitForSeconds(data.messageSet.condition.DelayTime);
                }

                if (!this.balloonTransform.gameObject.activeSelf)
                {
                    this.balloonTransform.gameObject.SetActive(true);
                }

                // Positioned before the grow tween starts, so the first visible frame is not drawn
                // at the previous speaker's spot.
                CalculateBalloonPosition();

                // 吹き出し拡大描画
                this.balloonTween.from = new Vector3(0, 0, 1);
                this.balloonTween.to = Vector3.one;
                this.balloonTween.ResetToBeginning();
                this.balloonTween.PlayForward();
                yield return new WaitForSeconds(this.balloonTween.duration);

                // 振動再生
                this.shakeHorizontalTween.ResetToBeginning();
                this.shakeVirticalTween.ResetToBeginning();
                this.shakeHorizontalTween.PlayForward();
                this.shakeVirticalTween.PlayForward();
                // Each line stays fully shown for a fixed 3 seconds while both shake tweens play.
                yield return new WaitForSeconds(3.0f);

                // 吹き出し縮小描画
                this.balloonTween.from = Vector3.one;
                this.balloonTween.to = new Vector3(0, 0, 1);
                this.balloonTween.ResetToBeginning();
                this.balloonTween.PlayForward();
                yield return new WaitForSeconds(this.balloonTween.duration);

                if (this.balloonTransform.gameObject.activeSelf)
                {
                    this.balloonTransform.gameObject.SetActive(false);
                }
            }

            // Also reached after a break, so an aborted chain still hides the balloon.
            if (this.balloonTransform.gameObject.activeSelf)
            {
                this.balloonTransform.gameObject.SetActive(false);
            }

            isTalking = false;
        }

        /// <summary>
        /// 連鎖クロストークを探す
        /// </summary>
        private void FindChainCrosstalk(CrossTalkTiming timing, PlayerCtrl triggerPlayer)
        {
            if (triggerPlayer == null)
            {
                return;
            }

            // Repliers are looked for among all party units; only the trigger id decides which of
            // them answer.
            var playerList = BattleParty.Instance.PlayerUnits;
            var crosstalkDataList = new List<CrosstalkData>();

            // 発言者のキャラクターIDを取得
            long triggerCharacterId = triggerPlayer.Status.IsPlayerModel == true && triggerPlayer.Status.CustomChara != null
                            ? CharacterInitializeEvent.GetPlayerCharacterVoiceId(triggerPlayer.Status.CustomChara.BaseType)
                            : triggerPlayer.Status.CharacterId;

            // 条件に合っているクロストークデータを取得
            for (int i = 0; i < playerList.Count; ++i)
            {
                var crosstalkData = CreateCrosstalkData(timing, playerList[i], triggerCharacterId);
                if (crosstalkData != null)
                {
                    crosstalkDataList.Add(crosstalkData);
                }
            }

            if (crosstalkDataList == null || crosstalkDataList.Count <= 0)
            {
                return;
            }

            // 優先度順に並び替え
            var targetData = crosstalkDataList.OrderByDescending(data => data.messageSet.crosstalk.Priority).FirstOrDefault();

            // Compares table entries by reference; if the best reply is already queued, the chain
            // ends here.
            if (crosstalkDataQueue.Any(data => data.messageSet == targetData.messageSet))
            {
                return;
            }

            crosstalkDataQueue.Enqueue(targetData);

            // Recurses on the chosen speaker; a line already in the chain ends it, so entries
            // answering each other in a cycle stop after one round.
            FindChainCrosstalk(timing, targetData.talkPlayer);
        }

        /// <summary>
        /// クロストークデータ作成
        /// </summary>
        private CrosstalkData CreateCrosstalkData(CrossTalkTiming timing, PlayerCtrl talkPlayer, long triggerCharacterId)
        {
            // 話すキャラクターのIDを取得
            long characterId = talkPlayer.Status.IsPlayerModel == true && talkPlayer.Status.CustomChara != null
                                ? CharacterInitializeEvent.GetPlayerCharacterVoiceId(talkPlayer.Status.CustomChara.BaseType)
                                : talkPlayer.Status.CharacterId;

            // 条件に合っているクロストークデータを取得
            var messageSet = BattleUtility.Instance.Crosstalk
                .CrosstalkSetList.Where(data => data.talkCharacterId == characterId)
                .Where(data => data.condition.Timing == timing)
                .Where(data => data.condition.TriggerCharacterId == triggerCharacterId)
                .FirstOrDefault();

            // Only the first table entry in list order that matches the speaker, timing and
            // trigger is used; no match means this unit has nothing to say.
            if (messageSet == null)
            {
                return null;
            }

            return new CrosstalkData()
            {
                talkPlayer = talkPlayer,
                messageSet = messageSet
            };
        }

        /// <summary>
        /// 描画チェック
        /// </summary>
        private void ViewCheck()
        {
            // Any one of the checks below is enough to hide the panel; they do not stop or pause
            // the talk itself.
            var result = true;

            if (!isEnableCharacterCrosstalk)
            {
                result = false;
            }

            if (PhaseManager.Instance.NowPhaseType == PhaseType.DataDrain)
            {
                result = false;
            }

            if (PhaseManager.Instance.NowPhaseType == PhaseType.SyncDataDrain)
            {
                result = false;
            }

            // The two RengekiState slots are checked separately; a null slot does not hide the
            // panel.
            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[0] != null && BattleOptionSetting.Instance.AutoBattle.RengekiState[0].IsRengekiFinish)
            {
                result = false;
            }

            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[1] != null && BattleOptionSetting.Instance.AutoBattle.RengekiState[1].IsRengekiFinish)
            {
                result = false;
            }

            // Clearing the queue lets TalkEvent finish its current line and then stop, instead of
            // going on with the replies.
            if (PhaseManager.Instance.NowPhaseType == PhaseType.GameOver)
            {
                crosstalkDataQueue.Clear();
            }

            // Hiding works only through panel alpha, so tweens and timing keep running while the
            // panel is invisible.
            panel.alpha = (result == false) ? 0.0f : 1.0f;
        }

        /// <summary>
        /// 吹き出し位置計算
        /// </summary>
        private void CalculateBalloonPosition()
        {
            var position = talkPlayerCtrl.transform.position;
            position += this.offset;

            // Turns the speaker's offset world position into a balloon position through the main
            // battle 3D camera, every frame while a line is shown.
            this.balloonTransform.localPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, position);
        }
    }
}
