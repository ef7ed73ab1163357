/*
 * Runs the data drain cutscene in battle as a state machine driven from Update. Init picks the
 * local player unit, makes it visible, freezes the player, enemy and item time groups, and moves
 * to Wait. Wait hands control to the BeginAction and WaitAction callbacks and moves on to Execute
 * once the callback passed to WaitAction is invoked. Execute plays a camera clip and a drain
 * motion, chosen by battle type and matchmade party size, then polls each frame until both have
 * ended. Finish undoes what Init changed, resets the cameras and auto-battle positions, and ends
 * the direction through Finish.
 */
using System;
using System.Collections.Generic;
using Next.CharacterVoice;
using UnityEngine;

namespace Next
{
	public class DataDrainDirection : DirectionBase
	{
		[SerializeField]
		protected DropChanceItemObserver RefItemObserver;

		/// <summary>
		/// Slots in a multi-player drain: 0 is the local unit, and 1 and 2 are the second and third
		/// matchmade users. The index is passed into the motion name format and is also used by
		/// SetGodPosition.
		/// </summary>
		protected static readonly int FirstCharacterIndex = 0;
		protected static readonly int SecondCharacterIndex = 1;
		protected static readonly int ThirdCharacterIndex = 2;
		/// <summary>
		/// Local offsets for the second and third users' models, at z -5 and z +5 in their parent's
		/// space.
		/// </summary>
		protected static readonly Vector3 SecondCharacterPosition = new Vector3(0, 0, -5);
		protected static readonly Vector3 ThirdCharacterPosition = new Vector3(0, 0, 5);

		/// <summary>
		/// Set by StateInit and read by every later state and by Finish, so it is null until Init
		/// has run once.
		/// </summary>
		protected PlayerCtrl player;
		/// <summary>
		/// True only when Init had to activate an inactive player. StateFinish uses it to hide the
		/// player again in that case, and leaves a unit that was already visible as it was.
		/// </summary>
		protected bool isSetActive;

		/// <summary>
		/// Wait invokes this without a null check, so it must be assigned before Play.
		/// </summary>
		public System.Action BeginAction
		{
			get;
			set;
		}

		/// <summary>
		/// Receives the callback that resumes the Player1 time group and changes to Execute. The
		/// direction stays in Wait until whoever holds that callback invokes it. It is called
		/// without a null check, so it must be assigned before Play.
		/// </summary>
		public System.Action<System.Action> WaitAction
		{
			get;
			set;
		}

		protected StateMachine<DataDrainDirection> stateMachine;

		/// <summary>
		/// stateMachine is null until the first Play builds it.
		/// </summary>
		protected void Update()
		{
			stateMachine.Update();
		}

		public override void Play()
		{
			base.Play();

			// States are built once and reused on later plays; each Play restarts from Init.
			if( stateMachine == null )
			{
				stateMachine = new StateMachine<DataDrainDirection>( this );
				stateMachine.AddState( new StateInit() );
				stateMachine.AddState( new StateWait() );
				stateMachine.AddState( new StateExecute() );
				stateMachine.AddState( new StateFinish() );
			}

			stateMachine.ChangeState( "Init" );
		}

		public override void Finish()
		{
			// Clears the unit that Init set as the voice player for this direction.
			CharacterVoicePlayer.DirectionPlayer	= null;

			// After the drain motion, puts the player back into the counter or guard pose when its
			// current command is one of those two.
			if( player.Command.CurrentType == Constant.CmdType.CounterNeutral ) player.AnimCtrl.Play( Constant.AnimCounter );
			if( player.Command.CurrentType == Constant.CmdType.Guard )	player.AnimCtrl.Play( Constant.AnimGuard );
			// Re-enables damage reactions on the party's player unit. The null checks let Finish
			// run even when there is no unit or no animation controller.
			if( BattleParty.Instance.PlayerUnit != null && BattleParty.Instance.PlayerUnit.AnimCtrl != null )
			{
				BattleParty.Instance.PlayerUnit.AnimCtrl.IgnoreDamageMotion = false;
			}

			// base.Finish deactivates this object and fires OnFinished, so it runs only after the
			// player has been restored.
			base.Finish();
		}

		protected class StateInit : StateBase<DataDrainDirection>
		{
			public StateInit()
				: base( "Init" )
			{
			}

			public override void Enter( DataDrainDirection owner )
			{
				base.Enter( owner );

				// Every battle type other than Multi (Single, Arena, Tutorial) plays on the single
				// battle party, as BattleStartup sets it up.
				switch( BattleOptionSetting.Instance.BattleType )
				{
					default: owner.player = SingleBattleParty.Instance.PlayerUnit; break;
					case Constant.BattleType.Multi:  owner.player = MultiBattleParty.Instance.PlayerUnit; break;
				}

				// 操作キャラクターをセットする
				CharacterVoicePlayer.DirectionPlayer	= owner.player;

				// A hidden player and its shadow are activated for the cutscene. isSetActive
				// records this so StateFinish hides them again.
				if( owner.player.gameObject.activeSelf == false )
				{
					owner.player.gameObject.SetActive( true );
					owner.player.Shadow.SetActive( true );

					owner.isSetActive = true;
				}

				// Adds every non-null enemy from the party to the player's target list. It also
				// registers the player as the drain's executing unit, which StateFinish clears.
				owner.player.Status.TargetCharacters.AddRange( BattleParty.Instance.GetEnemiesWithoutNull() );
				BattleUtility.Instance.ComponentCache.DataDrain.ExecuteUnit = owner.player;

				// Hides the skill aura if it is shown; StateFinish makes the same check on exit.
				if( owner.player.SkillAura.gameObject.activeSelf )
				{
					owner.player.SkillAura.gameObject.SetActive( false );
				}

				// Cancels any pending hit stop and freezes the player, enemy and item groups.
				// Wait's callback unfreezes only Player1, and StateFinish restores the other two.
				TimeCtrl.Instance.SetHitStopTime( 0 );

				// タイムスケールを0に
				TimeCtrl.SetTimeScale( TimeCtrl.Group.Player1, 0.0f );
				TimeCtrl.SetTimeScale( TimeCtrl.Group.Enemy, 0.0f );
				TimeCtrl.SetTimeScale( TimeCtrl.Group.Item, 0.0f );

				// Init finishes inside Enter and moves straight to Wait.
				owner.stateMachine.ChangeState( "Wait" );
			}
		}

		/* StateReady */
		protected class StateReady : StateBase<DataDrainDirection>
		{
			public StateReady()
				: base( "Ready" )
			{
			}

			public override void Enter( DataDrainDirection owner )
			{
			}

			public override void Update( DataDrainDirection owner )
			{
				base.Update( owner );

				owner.stateMachine.ChangeState( "Wait" );
			}
		}

		/* StateWait */
		protected class StateWait : StateBase<DataDrainDirection>
		{
			public StateWait()
				: base( "Wait" )
			{
			}

			public override void Enter( DataDrainDirection owner )
			{
				// BeginAction runs first, then WaitAction receives the continuation. All three
				// time groups stay frozen until that continuation runs.
				owner.BeginAction();

				owner.WaitAction(
					() => // 演出の準備終了後のイベント
					{
						// Only the player group is resumed here; enemies and items stay frozen
						// until StateFinish.
						TimeCtrl.SetTimeScale( TimeCtrl.Group.Player1, 1.0f );
						owner.stateMachine.ChangeState( "Execute" );
					}
				);
			}
		}

		/* StateExecute */
		protected class StateExecute : StateBase<DataDrainDirection>
		{
			public StateExecute()
				: base( "Execute" )
			{
			}

			public override void Enter( DataDrainDirection owner )
			{
				var cameraCtrl = BattleUtility.Instance.Battle3DCameraController;

				// Stops any camera move tween and starts the drain clip indexed by the player's
				// body size. PlayCameraAnimation then starts the clip that matches the battle type
				// and party size.
				cameraCtrl.Move.Stop( false );

				cameraCtrl.PlayAnimation( Constant.CameraAnimDrain[BattleUtility.GetBodySizeIndex( owner.player.Status.CustomChara.BodySize )] );
				PlayCameraAnimation( cameraCtrl, owner.player.Status.CustomChara.BodySize );

				owner.player.MoveCtrl.CallBack = null;
				owner.player.MoveCtrl.Stop();
				PlayCharacterMotion( owner.player );
			}

			public override void Update( DataDrainDirection owner )
			{
				base.Update( owner );

				// The 3D item UI is hidden on every frame of Execute, not only on entry;
				// StateFinish shows it again.
				BattleUtility.Instance.Ui3DItemParentTrans.gameObject.SetActive( false );

				var cameraCtrl = BattleUtility.Instance.Battle3DCameraController;
				// Execute ends only after camera animation 0 has stopped and the party player's
				// current clip on layer 0 no longer contains "god" in its name. If either is still
				// running, the state stays here for another frame.
				if( cameraCtrl.GetAnimation(0).isPlaying == true )
				{
					return;
				}

				AnimatorClipInfo[] animCliplnfo = BattleParty.Instance.PlayerUnit.AnimCtrl.MyAnimator.GetCurrentAnimatorClipInfo( 0 );
				if( animCliplnfo != null && animCliplnfo.Length > 0 && animCliplnfo[0].clip.name.Contains( "god" ) )
				{
					return;
				}

				owner.stateMachine.ChangeState( "Finish" );
			}

			/// <summary>
			/// Returns a matchmade user's id by slot index; the id is used to fetch that user's
			/// model from the multi party.
			/// </summary>
			private long GetUserId( int index )
			{
				return MultiPlayerMatchmakeData.GetUserData (index).UserId;
			}

			/// <summary>
			/// Single plays the solo motion on the local unit. Multi chooses the two-unit or
			/// three-unit motion by matchmade count, places and animates the other users' models,
			/// and falls back to the solo motion for any other count, e.g. 1. Battle types other
			/// than Single and Multi match no case and start no motion here.
			/// </summary>
			private void PlayCharacterMotion( CharacterCtrl character )
			{
				var battleType = BattleOptionSetting.Instance.BattleType;
				switch( battleType )
				{
					case Constant.BattleType.Single:
						{
							PlaySingleGodCharacterMotion( character );
						}
						break;
					case Constant.BattleType.Multi:
						{
							var matchmakedCount = MultiPlayerMatchmakeData.GetMatchmakedCount();
							switch( matchmakedCount )
							{
								case 2:
									{
										PlayDoubleGodCharacterMotion( character, DataDrainDirection.FirstCharacterIndex );

										var userId = GetUserId( DataDrainDirection.SecondCharacterIndex );
										var target2 = MultiBattleParty.Instance.GetUserPlayerModel( userId );
										SetGodPosition (target2.transform, DataDrainDirection.SecondCharacterIndex);
										PlayDoubleGodCharacterMotion( target2, DataDrainDirection.SecondCharacterIndex );
									}
									break;
								case 3:
									{
										PlayDeltaGodCharacterMotion( character, DataDrainDirection.FirstCharacterIndex );

										var secondUserId = GetUserId( DataDrainDirection.SecondCharacterIndex );
										var target2 = MultiBattleParty.Instance.GetUserPlayerModel( secondUserId );										
										SetGodPosition (target2.transform, DataDrainDirection.SecondCharacterIndex);
										PlayDeltaGodCharacterMotion( target2, DataDrainDirection.SecondCharacterIndex );

										var thirdUserId = GetUserId( DataDrainDirection.ThirdCharacterIndex );
										var target3 = MultiBattleParty.Instance.GetUserPlayerModel( thirdUserId );										
										SetGodPosition(target3.transform, DataDrainDirection.ThirdCharacterIndex);
										PlayDeltaGodCharacterMotion( target3, DataDrainDirection.ThirdCharacterIndex );
									}
									break;
								default:
									{
										PlaySingleGodCharacterMotion( character );
									}
									break;
							}
						}
						break;
				}
			}

			private void PlaySingleGodCharacterMotion( CharacterCtrl character )
			{
				// Starts the solo drain motion from normalized time 0.
				character.AnimCtrl.PlayNormalizedTime( Constant.AnimSingleGod, 0 );
			}

			/// <summary>
			/// Activates the model, sets the animation event receiver's Ctrl to this unit, then
			/// plays the two-unit motion formatted with the slot index, starting from time 0.
			/// </summary>
			private void PlayDoubleGodCharacterMotion( CharacterCtrl character, int characterIndex )
			{
				character.Model.SetActive( true );
				character.AnimCtrl.EventReceiver.Ctrl = character;

				var motionName = string.Format( Constant.AnimDoubleGod, characterIndex );
				character.AnimCtrl.PlayNormalizedTime( motionName, 0 );
			}

			private void PlayDeltaGodCharacterMotion( CharacterCtrl character, int characterIndex )
			{
				character.Model.SetActive( true );
				character.AnimCtrl.EventReceiver.Ctrl = character;

				var motionName = string.Format( Constant.AnimDeltaGod, characterIndex );
				character.AnimCtrl.PlayNormalizedTime( motionName, 0 );
			}

			/// <summary>
			/// Transform overload: activates the object and plays the indexed motion on the first
			/// Animator found on it or its children. It does not touch an event receiver.
			/// </summary>
			private void PlayDoubleGodCharacterMotion( Transform target, int characterIndex )
			{
				target.gameObject.SetActive( true );

				var motionName = string.Format( Constant.AnimDoubleGod, characterIndex );
				var animator = target.GetComponentInChildren<Animator>();
				animator.Play( motionName );
			}

			private void PlayDeltaGodCharacterMotion( Transform target, int characterIndex )
			{
				target.gameObject.SetActive( true );

				var motionName = string.Format( Constant.AnimDeltaGod, characterIndex );
				var animator = target.GetComponentInChildren<Animator>();
				animator.Play( motionName );
			}

			/// <summary>
			/// Index 1 moves to z -5, index 2 to z +5, and any other index keeps its position.
			/// Every target is turned -90 degrees about y, and its children take its layer through
			/// NGUITools.SetChildLayer.
			/// </summary>
			private void SetGodPosition( Transform target, int characterIndex )
			{
				if (characterIndex == DataDrainDirection.SecondCharacterIndex) target.localPosition = DataDrainDirection.SecondCharacterPosition;
				if (characterIndex == DataDrainDirection.ThirdCharacterIndex) target.localPosition = DataDrainDirection.ThirdCharacterPosition;
				target.localRotation = Quaternion.Euler (new Vector3 (0, -90, 0));
				NGUITools.SetChildLayer( target, target.gameObject.layer );
			}

			/// <summary>
			/// Makes the same choice as PlayCharacterMotion: the solo, double or delta camera clip
			/// by battle type and matchmade count, each indexed by the local player's body size.
			/// Other battle types play nothing here.
			/// </summary>
			private void PlayCameraAnimation( BattleCameraCtrl cam, Constant.Character.BodySize bodySize )
			{
				var battleType = BattleOptionSetting.Instance.BattleType;
				switch( battleType )
				{
					case Constant.BattleType.Single:
						{
							PlaySingleGodCameraAnimation( cam, bodySize );
						}
						break;
					case Constant.BattleType.Multi:
						{
							var matchmakedCount = MultiPlayerMatchmakeData.GetMatchmakedCount();
							switch( matchmakedCount )
							{
								case 2:
									{
										PlayDoubleGodCameraAnimation( cam, bodySize );
									}
									break;
								case 3:
									{
										PlayDeltaGodCameraAnimation( cam, bodySize );
									}
									break;
								default:
									{
										PlaySingleGodCameraAnimation( cam, bodySize );
									}
									break;
							}
						}
						break;
				}
			}

			private void PlaySingleGodCameraAnimation( BattleCameraCtrl cam , Constant.Character.BodySize bodySize)
			{
				cam.PlayAnimation( Constant.CameraAnimDrain[BattleUtility.GetBodySizeIndex(bodySize)] );
			}

			private void PlayDoubleGodCameraAnimation( BattleCameraCtrl cam, Constant.Character.BodySize bodySize )
			{
				cam.PlayAnimation( Constant.CameraAnimDoubleDrain[BattleUtility.GetBodySizeIndex(bodySize)] );
			}

			private void PlayDeltaGodCameraAnimation( BattleCameraCtrl cam, Constant.Character.BodySize bodySize )
			{
				cam.PlayAnimation( Constant.CameraAnimDeltaDrain[BattleUtility.GetBodySizeIndex(bodySize)] );
			}
		}

		/* StateFinish */
		protected class StateFinish : StateBase<DataDrainDirection>
		{
			public StateFinish()
				: base( "Finish" )
			{
			}

			/// <summary>
			/// Undoes Init: all three time groups go back to 1 and the item UI is shown again. The
			/// aura is hidden, the player is hidden only if Init showed it, and the drain's
			/// executing unit is cleared.
			/// </summary>
			public override void Enter( DataDrainDirection owner )
			{
				base.Enter( owner );

				TimeCtrl.SetTimeScale( TimeCtrl.Group.Enemy, 1.0f );
				TimeCtrl.SetTimeScale( TimeCtrl.Group.Item, 1.0f );
				TimeCtrl.SetTimeScale( TimeCtrl.Group.Player1, 1.0f );

				BattleUtility.Instance.Ui3DItemParentTrans.gameObject.SetActive( true );

				if( owner.player.SkillAura.gameObject.activeSelf )
				{
					owner.player.SkillAura.gameObject.SetActive( false );
				}

				if( owner.player.gameObject.activeSelf && owner.isSetActive )
				{
					owner.player.gameObject.SetActive( false );
					owner.player.Shadow.SetActive( false );
					owner.isSetActive = false;
				}

				BattleUtility.Instance.ComponentCache.DataDrain.ExecuteUnit = null;

				var cameraCtrl = BattleUtility.Instance.Battle3DCameraController;
				// Every camera under the controller is put back to the default local position and
				// rotation.
				foreach( var cam in cameraCtrl.GetCameras() )
				{
					cam.transform.localPosition = Constant.DefaultCameraPosition;
					cam.transform.localRotation = Constant.DefaultCameraRotation;
				}

				// オートバトル用のキャラクターをバトル開始時の場所に戻す
				foreach( var character in BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits )
				{
					if( character == null ) continue ;

					character.transform.localPosition = character.InitialPositon ;
				}

				// Multi models shown by Execute are hidden first. owner.Finish must come last
				// because base.Finish deactivates this object and fires OnFinished.
				DisableCharacter();

				owner.Finish();
			}

			/// <summary>
			/// Single needs no extra work. Multi hides every user player model that has a Model,
			/// skipping null entries.
			/// </summary>
			private void DisableCharacter()
			{
				var battleType = BattleOptionSetting.Instance.BattleType;
				switch (battleType)
				{
				case Constant.BattleType.Single:
					{
						// 今のところ別処理がいらないため、スルーする
					}
					break;
				case Constant.BattleType.Multi:
					{
						var players = MultiBattleParty.Instance.UserPlayerModels;
						foreach (var player in players)
						{
							if (player == null || player.Model == null) continue;							
							player.Model.SetActive (false);
						}
					}
					break;
				}
			}
		}
	}
}
