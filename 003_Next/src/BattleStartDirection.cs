/*
 * Plays the battle-start direction as a state machine that runs Ready, then Move, then
 * WaitCameraAnim, then Finish, advanced once per Unity Update. Play pads the per-slot position
 * settings to the party size, builds the machine on the first call and restarts it at Ready on
 * every call. Move starts the camera animation, and that call decides whether this is a boss
 * direction. It then runs each party member in from its slot's offset and lets only one randomly
 * chosen member keep voice events. The machine waits for every living unit's move to end and for
 * camera animation 0 to stop. Finish re-enables voices on all units and ends the direction.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 演出（バトルスタート）
    /// </summary>
    public class BattleStartDirection : DirectionBase
    {
        #region パラメータクラス

        /// <summary>
        /// Serializable so per-slot values can be set in the Inspector. Of its fields, only
        /// characterMovePosition is read in the shown code.
        /// </summary>
        [System.Serializable]
        public class PlayerPosition
        {
            //開始タイミング
            public float delay = 0f;
            //動く座標
            public Vector3 characterMovePosition = new Vector3(-40f, 0f, 0f);
            //動き終わる時間
            public float moveFinishTime = 2f;
        }

        /// <summary>
        /// Added at runtime by BattleDirection.PlayBattleStartRun, and it destroys itself. It moves
        /// TargetTrans linearly from StartPosition to TargetPosition over the length of the
        /// battle-start camera animation state.
        /// </summary>
        public class CameraAnimationAttachment : MonoBehaviour
        {
            public UnityEngine.Animation DetectAnimation { get; set; }

            public Transform TargetTrans { get; set; }

            Vector3 startPosition = Vector3.zero;
            public Vector3 StartPosition
            {
                set
                {
                    startPosition = value;
                    distance      = TargetPosition - StartPosition;
                }
                get { return startPosition; }
            }

            Vector3 targetPosition = Vector3.zero;
            public Vector3 TargetPosition
            {
                set
                {
                    targetPosition = value;
                    distance       = TargetPosition - StartPosition;
                }
                get { return targetPosition; }
            }

            Vector3 distance = Vector3.zero;

            /// <summary>
            /// Normalized progress from 0 to 1. It is not time in seconds.
            /// </summary>
            float currentTime;

            public void Update()
            {
                // The component is removed as soon as the animation is gone, has stopped, or has
                // no battle-start state. In every case OnDestroy leaves the character at
                // TargetPosition.
                if (DetectAnimation == null)
                {
                    Destroy(this);
                    return;
                }

                if (!DetectAnimation.isPlaying)
                {
                    Destroy(this);
                    return;
                }
                // Only the default battle-start state is looked up, so a camera playing an
                // override clip under another name ends the slide at once with a snap to the
                // target.
                AnimationState state = DetectAnimation[global::Constant.CameraAnimBattleStart];
                if (state == null)
                {
                    Destroy(this);
                    return;
                }

                // Adds this frame's share of the clip. For example, a 2-second state at about 60
                // frames per second adds about 0.0083 per frame and reaches 1 after 2 seconds. A
                // zero length gives positive infinity, which the next line clamps to 1.
                currentTime += Time.deltaTime / state.length;
                currentTime =  Mathf.Min(currentTime, 1f);

                TargetTrans.localPosition = StartPosition + (distance * currentTime);
            }

            public void OnDestroy()
            {
                // Ensures the final position is exact even when the interpolation was cut short.
                TargetTrans.localPosition = TargetPosition;
            }
        }

        #endregion

        #region ステートクラス

        /// <summary>
        /// 開始時ステート
        /// </summary>
        class StateReady : StateBase<BattleStartDirection>
        {
            public StateReady() : base("Ready")
            {
            }

            public override void Enter(BattleStartDirection owner)
            {
                base.Enter(owner);

            }

            public override void Update(BattleStartDirection owner)
            {
                base.Update(owner);


                // Ready does no waiting and moves on during its first Update.
                owner.stateMachine.ChangeState("Move");
            }
        }

        /// <summary>
        /// 移動ステート
        /// </summary>
        class StateMove : StateBase<BattleStartDirection>
        {
            public StateMove() : base("Move")
            {
            }

            public override void Enter(BattleStartDirection owner)
            {
                base.Enter(owner);

                bool isBossDirection = false;

                //ボス演出必要ならだったら置き換える。

                isBossDirection = BattleDirection.PlayBattleStartCameraAnimation();

                // Picks one slot whose voice events stay active, and every other unit gets
                // IsStopVoice set. StateFinish later clears the flag on all units.
                int indexRandom = BattleDirection.GetActorIndexRandom();

                for (int i = 0; i < BattleParty.Instance.Units.Count; i++)
                {
                    CharacterCtrl chara = BattleParty.Instance.Units[i];

                    chara.AnimCtrl.EventReceiver.IsStopVoice = (i != indexRandom);
                    // Indexes PlayerPositionSetting by party slot. Play pads the list to at least
                    // Units.Count, so every slot has an entry.
                    BattleDirection.PlayBattleStartRun(chara, owner.PlayerPositionSetting[i].characterMovePosition, isBossDirection);
                }

                //パーティーコストが上限に近い場合、演出再生中に処理が止められてしまい演出が終わらなくなることがあるため、
                //ボイスは演出開始時に再生する
                if (isBossDirection)
                {
                    CharacterVoice.CharacterVoicePlayer.PlayVoice(BattleDirection.GetActorRandom(), global::Constant.CharacterVoice.Timing.BattleBattleStart);
                }
            }

            public override void Update(BattleStartDirection owner)
            {
                base.Update(owner);
                // Units that are dying are skipped. The state stays in Move until every other unit
                // reports IsMoveEnd, and a single moving unit keeps it waiting another frame.
                foreach(CharacterCtrl character in BattleParty.Instance.Units)
                {
                    if (character.Status.IsDying)
                    {
                        continue;
                    }
                    if (!character.MoveCtrl.IsMoveEnd)
                    {
                        return;
                    }
                }

                owner.stateMachine.ChangeState("WaitCameraAnim");
            }
        }

        /// <summary>
        /// カメラアニメーション待ちステート
        /// </summary>
        class StateWaitCameraAnim : StateBase<BattleStartDirection>
        {
            public StateWaitCameraAnim() : base("WaitCameraAnim")
            {
            }

            public override void Update(BattleStartDirection owner)
            {
                base.Update(owner);


                var camera = BattleUtility.Instance.Battle3DCameraController;
                // Polls camera animation 0 each frame and only continues once it has stopped.
                if (camera.GetAnimation(0).isPlaying)
                {
                    return;
                }
                // The camera's parent is reset to the origin before finishing, so the next
                // direction starts from an unshifted camera rig.
                camera.transform.parent.localPosition = Vector3.zero;
                owner.stateMachine.ChangeState("Finish");
            }
        }


        /// <summary>
        /// 終了ステート
        /// </summary>
        class StateFinish : StateBase<BattleStartDirection>
        {
            public StateFinish() : base("Finish")
            {
            }

            public override void Enter(BattleStartDirection owner)
            {
                base.Enter(owner);
                List<CharacterCtrl> characters = BattleParty.Instance.Units;

                for (int i = 0; i < characters.Count; i++)
                {
                    CharacterCtrl chara = characters[i];
                    // Undoes the voice muting set in StateMove, so later voice events play for
                    // every unit.
                    chara.AnimCtrl.EventReceiver.IsStopVoice = false;
                }

                owner.Finish();
            }
        }

        #endregion

        #region インスペクター等のインスタンス定義

        [SerializeField]
        float PlayerFaceTweenDelay = 0.0f;

        /// <summary>
        /// Per-slot run-in offsets. It may be filled in the Inspector or left null and filled with
        /// defaults by Play.
        /// </summary>
        [SerializeField]
        List<PlayerPosition> PlayerPositionSetting;

        #endregion

        #region 内部パラメータ

        //ステートマシン
        protected StateMachine<BattleStartDirection> stateMachine;

        #endregion

        #region MonoBehaviourイベント

        /// <summary>
        /// stateMachine only exists after Play has been called, so Play must run before this
        /// component's first Update.
        /// </summary>
        protected void Update()
        {
            stateMachine.Update();
        }

        #endregion


        #region Directionの実装

        public override void Play()
        {
            base.Play();

            // Created by code, every party slot takes the default position setting.
            if (PlayerPositionSetting == null)
            {
                PlayerPositionSetting = new List<PlayerPosition>();
            }
            // Adds default entries until there is one per unit. A list that is already longer is
            // kept as it is.
            while (PlayerPositionSetting.Count < BattleParty.Instance.Units.Count)
            {
                PlayerPositionSetting.Add(new PlayerPosition());
            }

            // The machine and its four states are built once and reused on later Play calls.
            if(stateMachine ==null)
            {
                stateMachine = new StateMachine<BattleStartDirection>(this);

                stateMachine.AddState(new StateReady());
                stateMachine.AddState(new StateMove());
                stateMachine.AddState(new StateWaitCameraAnim());
                stateMachine.AddState(new StateFinish());
            }

            // Every Play restarts from Ready, including a Play that interrupts a direction already
            // running.
            stateMachine.ChangeState("Ready");
        }

        #endregion

    }
}
