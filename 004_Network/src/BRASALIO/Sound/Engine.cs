/*
 * Plays sound cues in Unity through a persistent singleton component. Initialize loads the cue,
 * bus, effect and bank tables through Data, then builds bus control blocks, ducking slots, the
 * static object pool and the cue name index; it must run before PlayCue. PlayCue applies a cue's
 * play limit or BGM rules, creates a control block and a parent GameObject holding one AudioSource
 * per asset, adds bus effect filters and starts the sources. Each frame, Update first steps the
 * fades queued in m_Fade, then moves each control block through its states until its parent object
 * is destroyed or returned to the pool.
 */
namespace BRASALIO.Sound
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	
	/// <summary>
	/// 再生エンジン
	/// </summary>
	public class Engine : MonoBehaviour
	{
		#region クラス, 構造体, 列挙型
		/// <summary>
		/// Written into GameObject.layer to mark a parent object's origin: 1 for a pooled static
		/// object and 0 for a per-cue dynamic object. DestroyParentObject reads the layer back to
		/// decide whether to strip the object or destroy it.
		/// </summary>
		private enum LayerType : int
		{
			DynamicObject = 0,
			StaticObject,
			Num,
		}
		
		/// <summary>
		/// PlayCue switches on this result. Play and PlayStopNoWait start at once. PlayStop delays
		/// the start by 0.4 s and leaves the block Reserved. NotPlay and NotPlayResume return the
		/// invalid ID, and NotPlayBGM also resets ducking on a BGM bus.
		/// </summary>
		private enum IsPlayableResult : int
		{
			Play = 0,
			PlayStopNoWait,
			PlayStop,
			NotPlay,
			NotPlayResume,
			NotPlayBGM,
		}

		/// <summary>
		/// エフェクトバイパスタイプ
		/// </summary>
		public enum BypassFXType : int
		{
			/// <summary>
			/// PlayCue reads this only when the output bus is not bypassed. A bypass set on the bus
			/// therefore wins even over ForceOff.
			/// </summary>
			UseCueParameter = 0,
			ForceOn,
			ForceOff,
		}

		/// <summary>
		/// 2D or 3D設定タイプ
		/// </summary>
		public enum PositionType : int
		{
			UseCueParameter = 0,	// キュー内設定を使用
			Force2D,				// 2Dで再生
			Force3D,				// 3Dで再生
		}
		#endregion //クラス, 構造体, 列挙型
		
		#region 定数
		/// <summary>
		/// Fade length the name-based StopCue passes on when it is given no fade time, so such a
		/// stop ramps out over 0.1 s instead of cutting. GetdBValue also uses it as its reference
		/// level.
		/// </summary>
		private const float OverWriteFadeOutTime = 0.1f;	// 上書き時のフェード時間
		/// <summary>
		/// Besides being the Prestop wait set by PreStopCue, the same 0.01 is the echo level below
		/// which UpdateIsPlayingOneshot counts the echo as gone. It is also the per-frame step
		/// applied to chorus depth.
		/// </summary>
		private const float StopWaitTime = 0.01f;			// StopCue()の待ち時間

		/// <summary>
		///  BGM用のデフォルトフェード時間		
		/// </summary>
		public const float BGMFadeOutTime = 0.5f;

		/// <summary>
		///  BGM用のデフォルト付帯率
		/// </summary>
		public const float BGMCrossFadePercent = 0.2f;
		
		/// <summary>
		/// Default for Initialize's staticObjectNum, which sizes the pool of reusable parent
		/// objects for buses flagged as static.
		/// </summary>
		private const int DefaultStaticObjectNum = 8;		// StaticObject配置数
		/// <summary>
		/// Sentinel with two meanings. As a cue's m_LoopNum it requests an endless loop, because
		/// SetCuePlayParameter sets loop for any nonzero count. As a block's m_LoopCount it records
		/// that a loop-end stop was requested.
		/// </summary>
		private static readonly int NoLoop = -1;
		private static readonly string m_RootObjectName = "SoundRootObject"; 
		/// <summary>
		/// Name a pooled static object carries while no cue holds it. GetParentObject renames the
		/// object to the cue, and DestroyParentObject puts this name back.
		/// </summary>
		private static readonly string m_DefaultStaticObjectName = " * NOT ATTACHED * ";  
		#endregion //定数
		
		#region 変数
		/// <summary>
		/// Set by the Instance getter and cleared in OnDestroy, so the next Instance access builds
		/// a fresh engine.
		/// </summary>
		private static Engine m_Instance = null;						// インスタンス

		private GameObject m_RootObject = null;							// ルートオブジェクト
		/// <summary>
		/// Pool of parent objects for static buses. A slot counts as free while it has no
		/// AudioSource component.
		/// </summary>
		private GameObject[] m_StaticObjects = null;					// staticObject配置用の親オブジェクト

		private int m_StaticObjectNum = 0;								// StaticObject配置数
		
		/// <summary>
		/// Assigned in Awake from Data.Instance. Every table lookup and clip load goes through it.
		/// </summary>
		private Data m_Data = null;
		/// <summary>
		/// Filled by Initialize from the cue table. Dictionary.Add throws on a repeated name, so
		/// two cues with the same name, or a second Initialize call, raise an exception.
		/// </summary>
		private Dictionary<string, int> m_CueIndexes = new Dictionary<string, int>();		// Cue番号とキュー名のテーブル
		
		/// <summary>
		/// One volume per bus category, set to MaxVolume by Initialize. It is multiplied into
		/// source volume for any bus whose category is not Master.
		/// </summary>
		private float[] m_CategoryVolume = new float[(int)Bus.Category.Num];	// カテゴリ音量
		
		/// <summary>
		/// Pending fades, keyed by either a cue control ID or a bus number according to the fade's
		/// type bits. UpdateFade removes an entry once it has finished and been handled.
		/// </summary>
		private List<Fade> m_Fade = new List<Fade>();			// パラメータ変化情報
		/// <summary>
		/// One entry per bus, indexed by bus number and built in Initialize. It tracks the ducking
		/// state machine for that bus.
		/// </summary>
		private List<Ducking> m_Ducking = new List<Ducking>();	// ダッキング情報
		#endregion //変数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private Engine()
		{
		}

		#region プロパティ
		/// <summary>
		/// インスタンス取得
		/// </summary>
		public static Engine Instance
		{
			// Creates the engine on first use. It reuses a GameObject named Engine if one is
			// found, otherwise makes one, keeps it across scene loads and adds a new Engine
			// component. AddComponent on an active object runs Awake at once, so m_Data is already
			// set when the instance is returned.
			get
			{
				if (m_Instance == null)
				{
					GameObject obj = GameObject.Find("Engine");
					if (obj == null)
					{
						obj = new GameObject("Engine");
					}
					GameObject.DontDestroyOnLoad(obj);
					m_Instance = obj.AddComponent<Engine>();
				}

				return m_Instance;
			}
		}
		#endregion //プロパティ
		
		#region Unity呼び出しメソッド
		/// <summary>
		/// 開始
		/// </summary>
		void Awake()
		{
			// Parenting Data under the engine gives it the engine's DontDestroyOnLoad lifetime.
			// Data then survives scene changes along with the loaded tables and clips.
			m_Data = Data.Instance;
			m_Data.transform.parent = this.transform;
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		void OnDestroy()
		{
			// 自インスタンス開放
			if (m_Instance == this)
			{
				// Only the current singleton clears the static field. A second Engine being
				// destroyed leaves the live instance in place.
				m_Instance = null;
			}
		}

		/// <summary>
		/// 毎フレーム更新
		/// </summary>
		void Update()
		{
			// Fades run first, so volume, pitch and pan values they change this frame are the ones
			// UpdateParameter writes to the sources. A fade-out that completes here calls StopCue,
			// which moves its block to Prestop before the state machine runs.
			UpdateFade();
			UpdateCueControlBlock();
		}
		#endregion //Unity呼び出しメソッド

		#region サウンド再生関連メソッド
		/// <summary>
		/// 再生エンジン初期化
		/// </summary>
		/// <param name="parameterPath">サウンドアセットが配置されているフォルダ</param>
		/// <param name="staticObjectNum">StaticObjectの配置数</param>
		public void Initialize(string parameterPath, int staticObjectNum = DefaultStaticObjectNum)
		{
			// サウンドパラメータ取得
			m_Data.LoadCueParameters(Path.Combine(parameterPath, "cue"));
			// The tables load from fixed subfolder names under parameterPath. The bus and cue
			// tables must be loaded before the loops below, which read them through GetBusNum,
			// GetBus, GetCueNum and GetCue.
			m_Data.LoadBusParameters(Path.Combine(parameterPath, "bus"));
			m_Data.LoadReverbParameters(Path.Combine(parameterPath, "fx_reverb"));
			m_Data.LoadChorusParameters(Path.Combine(parameterPath, "fx_chorus"));
			m_Data.LoadEchoParameters(Path.Combine(parameterPath, "fx_echo"));
			m_Data.LoadDistortionParameters(Path.Combine(parameterPath, "fx_distortion"));
			m_Data.LoadEQParameters(Path.Combine(parameterPath, "fx_eq"));
			m_Data.LoadBankParameters(Path.Combine(parameterPath, "bank"));

			// CueControlBlockコレクション構築
			CueControlBlockManager.Init();
			
			// RootObject作成
			m_RootObject = new GameObject(m_RootObjectName);
			// The root object parents every dynamic parent object and the static pool, and stays
			// alive across scene loads.
			if (m_RootObject != null)
			{
				m_RootObject.transform.parent = this.transform;
				DontDestroyOnLoad(m_RootObject);
			}
			
			// StaticObject作成
			m_StaticObjectNum = staticObjectNum;
			// With staticObjectNum 0 the pool is empty. GetParentObject then returns null for
			// static buses, and PlayCue fails for cues routed there.
			m_StaticObjects = new GameObject[m_StaticObjectNum];
			for (int i = 0; i < m_StaticObjectNum; i++)
			{
				m_StaticObjects[i] = new GameObject(m_DefaultStaticObjectName);
				if (m_StaticObjects[i] != null)
				{
					m_StaticObjects[i].transform.parent = m_RootObject.transform;
					DontDestroyOnLoad(m_StaticObjects[i]);
				}
			}
		
			// 初期化
			// 音量取得
			for (int i = 0; i < (int)Bus.Category.Num; i++)
			{
				// Categories start at full volume until SetCategoryVolume changes them.
				m_CategoryVolume[i] = Constant.MaxVolume;
			}
			
			// BusControlBlockコレクション構築
			for (int i = 0; i < this.GetBusNum(); i++)
			{
				// Each bus is copied into its own control block. Fades and ducking then change the
				// copy's volume while the Data bus keeps the authored value, which EndDucking and
				// ResetDuckingCoroutine read back through GetBus to restore it.
				Bus bus = this.GetBus(i);
				var ctrlBlk = new BusControlBlock();
				ctrlBlk.m_Bus = new Bus
				{
					m_Name = bus.m_Name,
					m_Volume = bus.m_Volume,
					m_Pitch = bus.m_Pitch,
					m_FXType = bus.m_FXType,
					m_FXID = bus.m_FXID,
					m_Category = bus.m_Category,
					m_IsStaticObject = bus.m_IsStaticObject,
				};
				BusControlBlockManager.AddControlBlock(ctrlBlk);
			}

			// One ducking slot per bus, in bus order, so a bus number indexes m_Ducking directly.
			for (int i = 0; i < this.GetBusNum(); i++)
			{
				m_Ducking.Add(new Ducking());
			}

			// Cue番号とキュー名のテーブル生成
			for (int i = 0; i < this.GetCueNum(); i++)
			{
				// Maps each cue name to its table index. PlayCue resolves names here before
				// calling GetCue.
				Cue cue = this.GetCue(i);
				m_CueIndexes.Add(cue.m_Name, i);
			}
		}

		/// <summary>
		/// キューコントロールブロック更新
		/// </summary>
		private void UpdateCueControlBlock()
		{
			// ダッキングOFF消し忘れず
			bool[] isDuckingEnd = new bool[this.m_Ducking.Count];
			// Every bus starts out as "ducking may end". A cue still ducking a bus clears that
			// bus's flag while blocks are walked, and buses still flagged afterwards go to
			// EndDucking.
			for (int i = 0; i < this.m_Ducking.Count; i++)
			{
				isDuckingEnd[i] = true;
			}
			
			// 無効なキューを削除。
			CueControlBlockManager.RemoveAllControlBlock();

			// 有効なキューを更新
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(string.Empty, -1);
			// The same empty-name, -1 query also supplies the collections walked by StopAll,
			// PauseAll and ResumeAll.
			if (ctrlBlks != null)
			{
				foreach(CueControlBlock ctrlBlk in ctrlBlks)
				{
					if (ctrlBlk == null) continue;

					AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();

					if (audioSrcs == null) continue;
					
					// ソースオブジェクトが存在するときは位置を更新
					if (ctrlBlk.m_Cue.m_IsUpdatePosition && ctrlBlk.m_SourceObject != null)
					{
						// With m_IsUpdatePosition set, the parent object follows the source object
						// each frame, which keeps 3D cues attached to a moving emitter.
						ctrlBlk.m_ParentObject.transform.position = ctrlBlk.m_SourceObject.transform.position;
					}
					
					// States advance one step per frame. Reserved or Preplay becomes Playing once
					// sound starts, Prestop waits out its timer, Stopping waits until the sources
					// are silent, and Stopped releases the parent object.
					switch (ctrlBlk.m_State)
					{
					case CueControlBlock.State.Reserved:
						// Reserved blocks were started with an extra delay, so they become Playing
						// only when a source really reports that it is playing.
						if (IsPlayingAudioSource(ctrlBlk.m_ID))
						{
							ctrlBlk.m_State = CueControlBlock.State.Playing;
						}
						break;
					case CueControlBlock.State.Preplay:
						// BGM blocks are promoted at once, without waiting for a source to report
						// isPlaying. Other cues wait until one of their sources plays.
						if (ctrlBlk.m_Cue.m_PlayMode == Cue.PlayMode.BGM)
						{
							ctrlBlk.m_State = CueControlBlock.State.Playing;
						}
						else if (audioSrcs != null && audioSrcs.Length >= 0)
						{
							// 再生中になったら状態更新
							foreach (AudioSource audioSrc in audioSrcs)
							{
								if (audioSrc.isPlaying)
								{
									ctrlBlk.m_State = CueControlBlock.State.Playing;
									break;
								}
							}
						}
						if (ctrlBlk.m_Cue.m_Ducking.m_TargetBus > 0)
						{
							isDuckingEnd[ctrlBlk.m_Cue.m_Ducking.m_TargetBus] = IsDuckingOff(ctrlBlk);	// ダッキングがしていたらfalse
						}
						break;
					case CueControlBlock.State.Playing:
						{
							// choras用処理(FadeLinerが対応していない為)
							BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(ctrlBlk.m_Cue.m_OutputBus);
							// Nudges the chorus filter's depth by 0.01 per frame toward the
							// configured depth of the bus's chorus. For example, going from 0.40
							// to 0.50 takes roughly ten frames.
							if (busCtrlBlk.m_Bus.m_FXType == FX.Type.Chorus && ctrlBlk.m_ParentObject.GetComponent<AudioChorusFilter>() != null)
							{
								var chorusFilter = ctrlBlk.m_ParentObject.GetComponent<AudioChorusFilter>();
								if (chorusFilter != null)
								{
									if (GetChorus(busCtrlBlk.m_Bus.m_FXID).m_Depth > chorusFilter.depth)
									{
										chorusFilter.depth += StopWaitTime;
									}
									else
									{
										chorusFilter.depth -= StopWaitTime;
									}
								}
							}

							// The order matters: parameters are written first, ducking is noted
							// next, and the loop count is advanced before end detection.
							// UpdateIsPlaying then sees loop flags already cleared for the final
							// pass.
							UpdateParameter(ctrlBlk, audioSrcs);
							UpdateDucking(ctrlBlk, isDuckingEnd);
							UpdateLoop(ctrlBlk, audioSrcs);
							UpdateIsPlaying(ctrlBlk, audioSrcs);
						break;
						}
					case CueControlBlock.State.Prestop:
						// 停止準備後、m_StopWaitTime秒待ってから停止する
						if (AudioSettings.dspTime - ctrlBlk.m_StopCount >= ctrlBlk.m_StopWaitTime)
						{
							StopAudioSource(ctrlBlk.m_ID);
							ctrlBlk.m_State = CueControlBlock.State.Stopping;
						}
						break;
					case CueControlBlock.State.Stopping:
						// Stopping lasts until no source reports isPlaying, then the next frame
						// releases the parent object.
						if (!IsPlayingAudioSource(ctrlBlk.m_ID))
						{
							ctrlBlk.m_State = CueControlBlock.State.Stopped;
						}
						break;
					case CueControlBlock.State.Stopped:
						// Releases the parent object, either by stripping a pooled static object
						// or by destroying a dynamic one.
						DestroyParentObject(ctrlBlk.m_ID);
						break;
					// A paused block returns to Playing as soon as any of its sources is playing
					// again.
					case CueControlBlock.State.Pause:
						// どれか一つでも再生していたら、再生中にする
						foreach (AudioSource audioSrc in audioSrcs)
						{
							if (audioSrc.isPlaying)
							{
								ctrlBlk.m_State = CueControlBlock.State.Playing;
								break;
							}
						}
						break;
					default:
						break;
					}
				}
			}

			// ダッキング終了判定
			for (int i = 0; i < this.m_Ducking.Count; i++)
			{
				// Only buses still flagged reach EndDucking, and EndDucking acts only when the bus
				// is in VolumeKeep.
				if (isDuckingEnd[i])
				{
					EndDucking(i);
				}
			}
		}

		/// <summary>
		/// パラメータの更新
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		/// <param name="audioSrcs">対象のオーディオソース</param>
		private void UpdateParameter(CueControlBlock ctrlBlk, AudioSource[] audioSrcs)
		{
			// オーディオパラメータの更新
			foreach (AudioSource audioSrc in audioSrcs)
			{
				// 2DBusと3Dオブジェクトでトータルのボリューム算出
				BusControlBlock tmpMasterBus = BusControlBlockManager.GetControlBlock(Bus.MasterBus);
				// Source volume is cue volume × output bus volume × category volume (skipped for
				// the Master category) × master bus volume (skipped when the cue outputs to the
				// master bus). For example, 0.8 × 0.5 × 1.0 × 0.9 gives 0.36. Unlike
				// SetCuePlayParameter, the result is not clamped here.
				BusControlBlock tmpBus = BusControlBlockManager.GetControlBlock(ctrlBlk.m_Cue.m_OutputBus);
				// キューボリューム*出力バスのボリューム
				float volume = ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume] * tmpBus.m_Bus.m_Volume ;
				// キューボリューム*出力バスのボリューム*カテゴリボリューム
				if (tmpBus.m_Bus.m_Category != Bus.Category.Master)
				{
					volume *= this.m_CategoryVolume[(int)tmpBus.m_Bus.m_Category];
				}
				// キューボリューム*出力バスのボリューム*カテゴリボリューム*マスターボリューム
				if (ctrlBlk.m_Cue.m_OutputBus != Bus.MasterBus)
				{
					volume *= tmpMasterBus.m_Bus.m_Volume;
				}
				audioSrc.volume = volume;

				// バスのミュート状態を取得・設定
				audioSrc.mute = tmpBus.m_IsMuted;
				
				// Pitch is cue pitch × bus pitch, times master pitch for other buses. For example,
				// 1.2 × 1.0 × 0.5 gives 0.6.
				float pitch = ctrlBlk.m_Params[(int)Cue.RandomParamType.Pitch] * (tmpBus.m_Bus.m_Pitch);
				if (ctrlBlk.m_Cue.m_OutputBus != Bus.MasterBus)
				{
					pitch *= tmpMasterBus.m_Bus.m_Pitch;
				}
				audioSrc.pitch = pitch;
				// 3dならBus無いのpanStereoは関係ない
				// 3dでなければ使用
				if(ctrlBlk.m_Cue.m_Is3DSound == false)
				{
					// Stereo pan follows the cue's own 3D flag. A PositionType override passed to
					// PlayCue is not consulted here.
					audioSrc.panStereo = ctrlBlk.m_Params[(int)Cue.RandomParamType.Pan];
				}
			}
		}
		
		/// <summary>
		/// Loop関連
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		/// <param name="audioSrcs">対象のオーディオソース</param>
		private static void UpdateLoop(CueControlBlock ctrlBlk, AudioSource[] audioSrcs)
		{
			// For finite loops, only the first source is inspected, because SetCuePlayParameter
			// enables looping only for single-asset or BGM cues.
			int playSoundIndex = 0;		// シーケンシャル再生で現在再生中のSEの番号

			// 有限ループ数が1以上が指定されている
			if (ctrlBlk.m_Cue.m_LoopNum > 0)
			{
				// On the last pass the loop flag is cleared, so the clip ends by itself. Example:
				// with LoopNum 3, the count goes 0, 1, 2 and loop turns off at 2, so the clip
				// plays three times. A release-mode stop (count NoLoop) also makes this the last pass.
				if (ctrlBlk.m_LoopCount == ctrlBlk.m_Cue.m_LoopNum - 1 || ctrlBlk.m_LoopCount == NoLoop)
				{
					audioSrcs[playSoundIndex].loop = false;
				}
				// A loop wrap shows up as the play position moving backwards. For example, a
				// stored position of 44000 samples followed by 500 this frame increments
				// m_LoopCount by one.
				if (ctrlBlk.m_PlayPosition > audioSrcs[playSoundIndex].timeSamples)
				{
					ctrlBlk.m_LoopCount++;
				}
				ctrlBlk.m_PlayPosition = audioSrcs[playSoundIndex].timeSamples;
			}
			// 有限ループ数が0以下で指定されている
			else if (ctrlBlk.m_Cue.m_LoopNum == NoLoop && ctrlBlk.m_LoopCount == NoLoop)
			{
				// A release clears the loop of every source, so a BGM cue's looping body ends too.
				foreach (AudioSource audioSrc in audioSrcs)
				{
					audioSrc.loop = false;
				}
			}
		}
		
		/// <summary>
		/// 再生終了判定
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		/// <param name="audioSrcs">対象のオーディオソース</param>
		private void UpdateIsPlaying(CueControlBlock ctrlBlk, AudioSource[] audioSrcs)
		{
			// ジングルの再生終了待ち
			// 全てのAudioSourceが再生中か判定(ジングル用)
			if (!IsPlayingAudioSource(ctrlBlk.m_ID))
			{
				// シーケンシャルループでLoopNumが無限ループの場合
				// Once a release-mode stop has released the loop, the cue ends as a one-shot.
				if (ctrlBlk.m_Cue.m_AssetNum > 1 && ctrlBlk.m_Cue.m_LoopNum == NoLoop && ctrlBlk.m_LoopCount != NoLoop)
				{
					// Multi-asset endless cues do not use AudioSource.loop, so each time all
					// sources fall silent the next asset is chosen and started here.
					UpdateIsPlayingSeqLoop(ctrlBlk, audioSrcs);
				}
				// シーケンシャルループでLoopNumがNoLoop以外か1回だけ再生する場合
				else
				{
					// Single-pass, finite or released cues either move on to their next asset or
					// begin stopping.
					UpdateIsPlayingOneshot(ctrlBlk, audioSrcs);
				}
			}
		}

		/// <summary>
		/// 再生終了判定の更新(シーケンシャルループ)
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		/// <param name="audioSrcs">対象のオーディオソース</param>
		private void UpdateIsPlayingSeqLoop(CueControlBlock ctrlBlk, AudioSource[] audioSrcs)
		{
			// 次に再生するアセットを取得
			int nextFileIndex = 0;
			// Chooses which asset plays next, based on the cue's play mode.
			switch (ctrlBlk.m_Cue.m_PlayMode)
			{
			case Cue.PlayMode.Random:
				// Random mode may pick the same asset again. It also rolls fresh volume, pitch and
				// pan values and applies them to the chosen source.
				nextFileIndex = UnityEngine.Random.Range(0, ctrlBlk.m_Cue.m_AssetNum);
				// ランダムパラメータ再計算
				CalcCueRandomParameter(ctrlBlk.m_Cue, ref ctrlBlk.m_Params);
				this.SetCuePlayParameter(audioSrcs[nextFileIndex], ctrlBlk.m_Cue, ctrlBlk.m_Params);
				break;
			case Cue.PlayMode.Shuffle:
				nextFileIndex = UnityEngine.Random.Range(0, ctrlBlk.m_Cue.m_AssetNum);
				// Shuffle mode redraws until the index differs from the current one. This needs at
				// least two assets, which the caller's m_AssetNum > 1 test guarantees.
				if (ctrlBlk.m_CurrentFileIndex >= 0)
				{
					while(nextFileIndex == ctrlBlk.m_CurrentFileIndex)
					{
						nextFileIndex = UnityEngine.Random.Range(0, ctrlBlk.m_Cue.m_AssetNum);
					}
				}
				// ランダムパラメータ再計算
				CalcCueRandomParameter(ctrlBlk.m_Cue, ref ctrlBlk.m_Params);
				this.SetCuePlayParameter(audioSrcs[nextFileIndex], ctrlBlk.m_Cue, ctrlBlk.m_Params);
				break;
			case Cue.PlayMode.Continuous:
				nextFileIndex = ctrlBlk.m_CurrentFileIndex;
				if (++nextFileIndex > ctrlBlk.m_Cue.m_AssetNum)
				{
					nextFileIndex = 0;
				}
				break;
			case Cue.PlayMode.Layer:
				// An index of -1 restarts every layer together in the loop below.
				nextFileIndex = -1;
				break;
			case Cue.PlayMode.BGM:
			case Cue.PlayMode.None:
				break;
			}
			// Stored so the next pass of Shuffle or Continuous knows which asset played last.
			ctrlBlk.m_CurrentFileIndex = nextFileIndex;

			// 候補のサウンドを全部流す
			for (int i = 0; i < ctrlBlk.m_Cue.m_AssetNum; i++)
			{
				if (ctrlBlk.m_Cue.m_PlayMode != Cue.PlayMode.BGM)
				{
					if (nextFileIndex < 0 || i == nextFileIndex)
					{
						// Clips are looked up by asset name plus the block's suffix. A clip that
						// cannot be found is skipped, leaving that source silent.
						AudioClip clip = this.m_Data.GetAudioClip(ctrlBlk.m_Cue.m_AssetNames[i] + ctrlBlk.m_Suffix);
						if (clip != null)
						{
							audioSrcs[i].clip = clip;
							this.PlayAudioSource(audioSrcs[i], ctrlBlk.m_Cue.m_Delay);
						}
					}
				}
			}
		}

		/// <summary>
		/// 再生終了判定の更新(ワンショット)
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		/// <param name="audioSrcs">対象のオーディオソース</param>
		private void UpdateIsPlayingOneshot(CueControlBlock ctrlBlk, AudioSource[] audioSrcs)
		{

			// キュー内のファイルを順次再生と１回だけ再生
			// キューモードが連番再生で次が存在しているとき
			if (ctrlBlk.m_Cue.m_PlayMode == Cue.PlayMode.Continuous)
			{
				// Continuous cues step to the next asset and return while any remain, so the block
				// stays Playing. Once the index reaches m_AssetNum, control falls through to the
				// stop logic.
				if (++ctrlBlk.m_CurrentFileIndex < ctrlBlk.m_Cue.m_AssetNum)
				{
					AudioClip clip = this.m_Data.GetAudioClip(ctrlBlk.m_Cue.m_AssetNames[ctrlBlk.m_CurrentFileIndex] + ctrlBlk.m_Suffix);
					if (clip != null)
					{
						audioSrcs[ctrlBlk.m_CurrentFileIndex].clip = clip;
						this.PlayAudioSource(audioSrcs[ctrlBlk.m_CurrentFileIndex], ctrlBlk.m_Cue.m_Delay);
					}
					return;
				}
			}

			// リバーブ・エコーの場合は減衰時間分ウエイト
			AudioReverbFilter reverbComp = ctrlBlk.m_ParentObject.GetComponent<AudioReverbFilter>();
			AudioEchoFilter echoComp = ctrlBlk.m_ParentObject.GetComponent<AudioEchoFilter>();

			float waitTime = 0.0f;
			if (reverbComp != null || echoComp != null)
			{
				bool isHit = false;
				// A wait is used only if at least one source does not bypass effects. With every
				// source bypassed, the filters are silent and the cue stops at once.
				foreach (AudioSource audioSrc in audioSrcs)
				{
					if (!audioSrc.bypassEffects)
					{
						isHit = true;

						// Clip中で一番長い時間を取得。
						if (audioSrc.clip.length > waitTime)
						{
							waitTime = audioSrc.clip.length;
						}
					}
				}
				
				if (isHit)
				{
					float reverbTimeSec = 0.0f;
					float echoWaitTime = 0.0f;

					if (reverbComp != null)
					{
						// Reverb decay time is already in seconds and is used as is.
						reverbTimeSec = reverbComp.decayTime;
					}
					
					if (echoComp != null)
					{
						// 減衰するまでのサンプル数を求めてディレイ時間をかける
						// 例 0.99 * 0.99 * 0.99 * 0.99 < StopWaitTime
						float wetmix = echoComp.wetMix;
						// Estimates how many echo repeats it takes to fall below 0.01. Example:
						// wetMix 1.0, decayRatio 0.5, delay 500 ms gives 7 repeats, so 3.5 s. A
						// decayRatio of 1 never decays, so the cue does not wait for the echo.
						while (wetmix > StopWaitTime && echoComp.decayRatio < 1.0f)
						{
							wetmix *= echoComp.decayRatio;
							echoWaitTime += echoComp.delay / 1000.0f;
						}
					}

					// リバーブの減衰時間とエコーの減衰時間が長い方を採用
					if (reverbTimeSec >= echoWaitTime)
					{
						waitTime = reverbTimeSec;
					}
					else
					{
						waitTime = echoWaitTime;
					}
					
					// サウンドを止めないとエコーとリバーブのかかったままループしてしまう。
					// エフェクトがちゃんと終結するのを待ってから止める
					ctrlBlk.m_StopCount = AudioSettings.dspTime;
					ctrlBlk.m_StopWaitTime = waitTime;
					ctrlBlk.m_State = CueControlBlock.State.Prestop;
					return;
					
				}
			}
			// Without effect tails, the block goes straight to Stopped and its parent object is
			// released on the next frame.
			ctrlBlk.m_State = CueControlBlock.State.Stopped;
		}
		
		/// <summary>
		/// 親オブジェクトの取得(新規作成)
		/// </summary>
		/// <param name="cueName">キュー名</param>
		/// <param name="isStaticObject">StaticObjectを使用するか</param>
		/// <param name="sourceObject">ソースオブジェクト</param>
		/// <returns>親オブジェクト</returns>
		private GameObject GetParentObject(string cueName, bool isStaticObject, GameObject sourceObject)
		{
			GameObject parentObject = null;
			
			// staticObjectで作成		レイヤー："1"(Static)
			if (isStaticObject == true)
			{
				// AudioSourceがついていないStaticObjectを検索
				foreach (GameObject obj in this.m_StaticObjects)
				{
					bool isExist = true;
					AudioSource[] dummyComp = obj.GetComponents<AudioSource>();
					if (dummyComp.Length == 0 || dummyComp == null)
					{
						isExist = false;
					}
					if(isExist == false)
					{
						parentObject = obj;
						parentObject.layer = (int)LayerType.StaticObject;
						break;
					}
				}
			}
			// dynamicObjectで作成		レイヤー："0"(Dynamic)
			else
			{
				// Dynamic parents hang under the root object, start at the source object's
				// position and survive scene loads.
				parentObject = new GameObject(string.Empty);
				parentObject.layer = (int)LayerType.DynamicObject;
				parentObject.transform.parent = m_RootObject.transform;

				if (sourceObject != null)
				{
					parentObject.transform.position = sourceObject.transform.position;
				}
				
				if (parentObject != null)
				{
					GameObject.DontDestroyOnLoad(parentObject);
				}
			}
			if (parentObject != null)
			{
				// The parent object is renamed to the cue name, which shows in the hierarchy which
				// cue holds the object.
				parentObject.name = cueName;
			}
			return parentObject;
		}

		/// <summary>
		/// 親オブジェクトの削除
		/// </summary>
		/// <param name="ctrlID">コントロールブロックID</param>
		private static void DestroyParentObject(int ctrlID)
		{
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk == null) return;
			
			// StaticObjectで作成		レイヤー："1"(Static)
			if (ctrlBlk.m_ParentObject.layer == (int)LayerType.StaticObject)
			{
				AudioSource[] dummyComp	= ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
				if (dummyComp.Length != 0 && dummyComp != null)
				{
					foreach(AudioSource dmComp in dummyComp)
					{
						// Destroyメソッド処理内で、遅延処理をしている為、副作用はない
						GameObject.Destroy(dmComp);
					}
				}
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioReverbFilter>());
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioChorusFilter>());
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioEchoFilter>());
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioDistortionFilter>());
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioHighPassFilter>());
				GameObject.Destroy(ctrlBlk.m_ParentObject.GetComponent<AudioLowPassFilter>());
				ctrlBlk.m_ParentObject.name = m_DefaultStaticObjectName;
				// Clearing the reference makes IsPlayingCue report false for this block from now
				// on.
				ctrlBlk.m_ParentObject = null;
			}
			else
			{
				// Destroyメソッド処理内で、遅延処理をしている為、副作用はない
				GameObject.Destroy(ctrlBlk.m_ParentObject);
			}
		}
		#endregion //サウンド再生関連メソッド
		
		#region バンクの読み込み・破棄関連メソッド

		/// <summary>
		/// バージョンを指定してAssetBundleを読み込む
		/// </summary>
		/// <param name="path">バンク</param>
		/// <param name="versions">バージョン</param>
		/// <returns>エラーメッセージ</returns>
		public string LoadAssetBundles(string[] path, int[] versions)
		{
			// Passes the paths and versions to Data and returns its error message.
			return m_Data.LoadAssetBundles(path, versions);
		}

		/// <summary>
		/// AssetBundleを破棄
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>破棄に成功したら true を返す</returns>
		public bool UnloadAssetBundles(string bankName)
		{
			return this.UnloadBank(bankName);
		}

		/// <summary>
		/// AssetBundleが読み込まれているか
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>読み込みが終了しているとき true</returns>
		public bool IsLoadedAssetBundles(string bankName)
		{
			return this.IsLoadedBank(bankName);
		}

		/// <summary>
		/// バンクを読み込む
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <param name="enableCache">キャッシュを使えるか</param>
		/// <returns>読み込み終了ならば true</returns>
		public bool LoadBank(string bankName, bool enableCache = true)
		{
			return m_Data.LoadBank(bankName, enableCache);
		}
		
		/// <summary>
		/// 読み込み終了したか
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>読み込み終了ならば true</returns>
		public bool IsLoadedBank(string bankName)
		{
			// Only the Loaded state counts. Banks still loading report false.
			return (this.m_Data.GetBankState(bankName) == Data.BankLoadInfo.State.Loaded) ? true : false;
		}
		
		/// <summary>
		/// バンクの状態を取得
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>状態</returns>
		public Data.BankLoadInfo.State GetBankState(string bankName)
		{
			return this.m_Data.GetBankState(bankName);
		}

		/// <summary>
		/// バンクを破棄
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>破棄に成功したら true を返す</returns>
		public bool UnloadBank(string bankName)
		{
			if (string.IsNullOrEmpty(bankName))
			{
				return false;
			}
			
			// Any cue using the bank's clips is stopped with no fade first, so no source is left
			// playing a clip from the unloaded bank.
			StopBank(bankName, 0.0f);
			
			return this.m_Data.UnloadBank(bankName);
		}
		
		/// <summary>
		/// バンクが破棄されいるか
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>破棄されいるなら true</returns>
		public bool IsUnloadedBank(string bankName)
		{
			return (this.m_Data.GetBankState(bankName) == Data.BankLoadInfo.State.None) ? true : false;
		}
		
		private void StopBank(string bankName, float fadeTime = 0.0f)
		{
			// Cue asset names are compared as stored, without the control block's suffix. A cue
			// matching several clip names receives one StopCue call per match.
			string[] bankClip = m_Data.GetBankAudioClipNames(bankName);
				
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(string.Empty, -1);
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// バンク毎のクリップ名とコントロールブロックのクリップ名を比較
				if (ctrlBlk.m_Cue.m_AssetNames.Length > 0 && bankClip.Length > 0)
				{
					foreach (string cueName in ctrlBlk.m_Cue.m_AssetNames)
					{
						foreach (string bgmName in bankClip)
						{
							if (cueName == bgmName)
							{
								StopCue(ctrlBlk.m_ID, 0.0f);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 指定バンクのファイル数を取得
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>ファイル数</returns>
		public int GetBankFileNum(string bankName)
		{
			return this.m_Data.GetBankFileNum(bankName);
		}

		/// <summary>
		/// 指定バンクの読み込み済みファイル数を取得
		/// </summary>
		/// <param name="bankName">バンク名</param>
		/// <returns>ファイル数</returns>
		public int GetLoadedBankFileNum(string bankName)
		{
			return this.m_Data.GetLoadedBankFileNum(bankName);
		}
		
		/// <summary>
		/// バンク数取得
		/// </summary>
		/// <param name="bankType">バンクのタイプ</param>
		/// <returns>バンク数</returns>
		public int GetBankNum(Bank.Type bankType)
		{
			return this.m_Data.GetBankNum(bankType);
		}

		/// <summary>
		/// 指定番目のバンク名を取得
		/// </summary>
		/// <param name="index">バンク番号</param>
		/// <returns>バンク名</returns>
		public string GetBankName(int index)
		{
			return this.m_Data.GetBankName(index);
		}

		/// <summary>
		/// バンク取得
		/// </summary>
		/// <param name="index">バンク番号</param>
		/// <returns>バンク</returns>
		public Bank GetBank(int index)
		{
			return this.m_Data.GetBank(index);
		}
		#endregion //バンク関連メソッド
		
		#region Cue関連のメソッド
		/// <summary>
		/// キューの再生開始
		/// </summary>
		/// <param name="cueName">キュー名</param>
		/// <param name="sourceObject">サウンドを発するソース</param>
		/// <param name="volumeMulti">ボリュームにキュー内設定を上書きするパラメータ(乗数)</param>
		/// <param name="pitchMulti">ピッチにキュー内設定を上書きするパラメータ(乗数)</param>
		/// <param name="panMulti">パンにキュー内設定を上書きするパラメータ(加算)</param>
		/// <param name="prgBypassFX">エフェクトを無効にするか決めるパラメータ</param>
		/// <param name="prg2D3D">2D or 3D設定のパラメータ</param>
		/// <param name="prgDucking">ダッキングするパラメータ</param>
		/// <param name="fadeInTime">フェードインする時間</param>
		/// <return>関数呼び出しに成功したら再生用にユニークなID、失敗したら Constant.InvalidControlID</return>
		public int PlayCue(
				string cueName,
				GameObject sourceObject = null,
				float volumeMulti = 1.0f,
				float pitchMulti = 1.0f,
				float panMulti = 0.0f,
				BypassFXType prgBypassFX = BypassFXType.UseCueParameter,
				PositionType prg2D3D = PositionType.UseCueParameter,
				Cue.Ducking prgDucking = null,
				float fadeInTime = 0.0f)
		{
			// Splits a name such as A, Constant.SUFFIX, B into the cue name (A followed by the
			// separator) and the suffix B. The suffix is appended to every asset name when clips
			// are loaded. Parts after the second are ignored.
			string[] stringSeparators = new string[] { Constant.SUFFIX };
			string suffix = string.Empty;
			if (cueName.Contains(stringSeparators[0]))
			{
				string[] name = cueName.Split(stringSeparators, StringSplitOptions.None);
				cueName = name[0] + Constant.SUFFIX;
				suffix = name[1];
			}

			// An unknown name fails before any control block is created.
			if (!this.m_CueIndexes.ContainsKey(cueName))
			{
				return Constant.InvalidControlID;
			}
			Cue cue = this.GetCue(m_CueIndexes[cueName]);
			if (cue == null)
			{
				return Constant.InvalidControlID;
			}

			// 制御ブロックを作成
			int ctrlID = CueControlBlockManager.CreateControlID();
			// The block is registered before the playability check. IsPlayableNotBGMCue reads the
			// source object through it, and IsPlayableBGMCue skips it by ID.
			var ctrlBlk = new CueControlBlock(ctrlID, null, sourceObject, cue) { m_Suffix = suffix };
			CueControlBlockManager.Add(ctrlBlk);

			// fadeInTime doubles as the fade-out time for a BGM being replaced, and 0 becomes
			// BGMFadeOutTime. For example, PlayCue with fadeInTime 2 fades the old BGM out over 2
			// s while the new one fades in over 2 s.
			IsPlayableResult result = this.IsPlayableCue(cue, ctrlID, suffix, fadeInTime);
			// 再生できないキューだった場合はそのまま戻す
			switch(result)
			{
			case IsPlayableResult.NotPlay:
			case IsPlayableResult.NotPlayResume:
				return Constant.InvalidControlID;
			case IsPlayableResult.NotPlayBGM:
				// Requesting a BGM that is already playing starts nothing new, but it does restore
				// the BGM bus from any ducking.
				if(this.GetBus(cue.m_OutputBus).m_Category == Bus.Category.BGM)
				{
					this.ResetDucking(cue.m_OutputBus, 0.0f);
				}
				return Constant.InvalidControlID;
			default:
				break;
			}
			// オーディオコンポーネント用のオブジェクトを作成
			GameObject parentObject = GetParentObject(cue.m_Name, this.GetBus(cue.m_OutputBus).m_IsStaticObject, sourceObject);
			if (parentObject == null)
			{
				return Constant.InvalidControlID;
			}
			
			// 再生ファイル番号の決定
			int nextFileIndex = 0;
			// Random and Shuffle cues pick a starting asset at random, and Layer uses -1 to start
			// all assets. The other modes start at asset 0.
			switch (cue.m_PlayMode)
			{
			case Cue.PlayMode.Random:
			case Cue.PlayMode.Shuffle:
				nextFileIndex = UnityEngine.Random.Range(0, cue.m_AssetNum);
				break;
			case Cue.PlayMode.Layer:
				nextFileIndex = -1;
				break;
			case Cue.PlayMode.None:
			case Cue.PlayMode.BGM:
			case Cue.PlayMode.Continuous:
			default:
				break;
			}
			
			// 再生パラメータの決定
			// 乱数演算によるパラメータ決定
			float[] parameters = new float[(int)Cue.RandomParamType.Num];
			// Caller multipliers are folded in together with the cue's random ranges.
			CalcCueRandomParameter(cue, ref parameters, volumeMulti, pitchMulti, panMulti);
			
			// フェードイン
			if (fadeInTime > 0.0f)
			{
				// The fade-in starts from silence and rises to the cue's base volume times the
				// caller's multiplier. It does not rise to the randomised volume.
				parameters[(int)Cue.RandomParamType.Volume] = Constant.MinVolume;
				// The fade is queued on this block's ID and is stepped by UpdateFade starting next
				// frame.
				SetFade(ctrlID, Constant.MinVolume, cue.m_Volume.m_Value * volumeMulti, fadeInTime);
			}
			
			// 親オブジェクトにパラメータを設定
			CueControlBlockManager.SetCuePlayParameters(ctrlID, parentObject, parameters, nextFileIndex);

			// 再生に必要なファイル数分、オーディオコンポーネントを作成
			int assetNameIndex = 0;
			foreach (string assetName in cue.m_AssetNames)
			{
				// キュー内の登録できる一番最後はダミー候補が入る為、その場合は無視
				if (assetName == Cue.DummyAsset)
				{
					continue;
				}
				assetNameIndex++;
				
				// One AudioSource per real asset, added in asset order. Later loops pair the
				// source index with the asset index.
				AudioSource audioSrc = parentObject.AddComponent<AudioSource>();
				if (audioSrc == null)
				{
					DestroyParentObject(ctrlID);
					return Constant.InvalidControlID;
				}
				audioSrc.priority = (int)cue.m_Priority;
				
				// 2Dか3Dかの判定
				bool is3D = false;
				// Force2D and Force3D override the cue's own 3D flag.
				switch (prg2D3D)
				{
					case PositionType.Force2D:
						is3D = false;
						break;
					case PositionType.Force3D:
						is3D = true;
						break;
					case PositionType.UseCueParameter:
						is3D = cue.m_Is3DSound;
						break;
				}
				// Each source starts fully 2D and ignores listener volume. A 3D source gets full
				// spatial blend, listener volume and the cue's rolloff curve and distances.
				audioSrc.spatialBlend = 0.0f; // Unity2017アプデ用 Unity5で作りたてなので2Dで生成して良い
				audioSrc.ignoreListenerVolume = true;
				if (is3D == true)
				{
					audioSrc.spatialBlend = 1.0f; // 3Dで再生
					audioSrc.ignoreListenerVolume = false;
					audioSrc.rolloffMode = (AudioRolloffMode)cue.m_RolloffMode;
					audioSrc.minDistance = cue.m_MinDistance;
					audioSrc.maxDistance = cue.m_MaxDistance;
				}
				
				// Sets loop, the clamped bus-weighted volume, pitch and pan before the clip is
				// attached.
				SetCuePlayParameter(audioSrc, cue, parameters);
				
				string name = assetName + suffix;
				AudioClip clip = this.m_Data.GetAudioClip(name);
				// A missing clip aborts the whole cue and releases its parent object.
				if (clip == null)
				{
					DestroyParentObject(ctrlID);
					return Constant.InvalidControlID;
				}
				audioSrc.clip = clip;
				
				// ドップラー効果を無効化
				audioSrc.dopplerLevel = 0;
			}
			// A cue made only of dummy entries has no sources and fails.
			if (assetNameIndex == 0)
			{
				DestroyParentObject(ctrlID);
				return Constant.InvalidControlID;;
			}

			// Master bus effects are added first, then the output bus's own effect, so a cue on a
			// bus can carry two filters.
			ApplyBusEffect(Bus.MasterBus, parentObject);
			if (cue.m_OutputBus != Bus.MasterBus)
			{
				ApplyBusEffect(cue.m_OutputBus, parentObject);
			}

			bool bypass = false;
			// A bypass set on the bus is final. Otherwise the caller's choice applies, falling
			// back to the cue's flag.
			BusControlBlockManager.GetBypassFX(cue.m_OutputBus, ref bypass);
			if (!bypass)
			{
				switch (prgBypassFX)
				{
				case BypassFXType.ForceOn:
					bypass = true;
					break;
				case BypassFXType.ForceOff:
					bypass = false;
					break;
				case BypassFXType.UseCueParameter:
				default:
					bypass = cue.m_BypassFX;
					break;
				}
			}
			
			// 再生にかかわるパラメータ設定と開始
			float delay = cue.m_Delay;
			float addStopTime = 0.0f;
			bool isPlay = true;
			AudioSource[] audioSources = parentObject.GetComponents<AudioSource>();
			
			for (int i = 0; i < audioSources.Length; i++)
			{
				// 再生中かどうか判定
				bool isPlayed = false;
				// Layer cues start all sources. BGM cues start all sources, with source 0 at once
				// and not looping and the others after the cue delay. Other modes start only the
				// source at nextFileIndex.
				switch (cue.m_PlayMode)
				{
				case Cue.PlayMode.Layer:
					isPlayed = true;
					break;
				case Cue.PlayMode.BGM:
					if (i == 0)
					{
						delay = 0.0f;
						audioSources[i].loop = false;
					}
					else
					{
						delay = cue.m_Delay;
					}
					isPlayed = true;
					break;
				default:
					if (i == nextFileIndex)
					{
						isPlayed = true;
					}
					break;
				}

				// Every source gets the bypass flag, including ones not started now, which
				// UpdateIsPlayingSeqLoop may start later.
				audioSources[i].bypassEffects = bypass;
					
				if (isPlayed)
				{
					// 2バス分噛ませたミュート状態を取得・設定
					bool isMuted = false;
					// Mute comes from the output bus's control block.
					BusControlBlockManager.GetMute(cue.m_OutputBus, ref isMuted);
					audioSources[i].mute = isMuted;
					// When IsPlayableBGMCue returned PlayStop, playback starts 0.4 s later and the
					// block waits in Reserved instead of Preplay.
					if (result == IsPlayableResult.PlayStop)
					{
						//// 待ち時間
						addStopTime = 0.4f;
					}
					this.PlayAudioSource(audioSources[i], delay + addStopTime);
					isPlay = false;
				}
			}
			
			// If no source was started, for example because nextFileIndex matched no source, the
			// parent is released and the call fails.
			if (isPlay)
			{
				DestroyParentObject(ctrlID);
				return Constant.InvalidControlID;
			}
			
			// キューのコントロールブロックを再生中に変更
			double nowTime = 0;
			nowTime = AudioSettings.dspTime;
			CueControlBlock.State state = CueControlBlock.State.Preplay;
			if (addStopTime > 0.0f)
			{
				state = CueControlBlock.State.Reserved;
			}
			// nowTime is passed with the state. IsPlayableNotBGMCue compares m_CreatedTime to find
			// the oldest block.
			CueControlBlockManager.SetState(ctrlID, state, nowTime);
			
			// キューのダッキング開始
			Cue.Ducking targetDucking = cue.m_Ducking;
			if (prgDucking != null)
			{
				// A ducking passed by the caller replaces the cue's own ducking setting.
				targetDucking = prgDucking;
			}
			StartDucking(targetDucking);
			
			if(this.GetBus(cue.m_OutputBus).m_Category == Bus.Category.BGM)
			{
				// Starting a BGM cue restores its own bus from ducking once the optional 0.4 s
				// start delay has passed.
				this.ResetDucking(cue.m_OutputBus, addStopTime);
			}

			return ctrlID;
		}

		/// <summary>
		/// キューの停止準備
		/// </summary>
		/// <param name="ctrlID">コントロールブロックID</param>
		private static void PreStopCue(int ctrlID)
		{
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			// Blocks already released, with no parent, are ignored.
			if (ctrlBlk == null || ctrlBlk.m_ParentObject == null) return;
			
			AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
			if (audioSrcs.Length != 0 && audioSrcs != null)
			{
				// フェードアウトで止まるのに時間かかるのでここで直接音量を0にする
				foreach(AudioSource audioSrc in audioSrcs)
				{
					// Volume drops to 0 at once. Prestop is outside the Playing branch, so
					// UpdateParameter does not restore it during the wait.
					audioSrc.volume = 0.0f;
				}
			}
			ctrlBlk.m_StopCount = AudioSettings.dspTime;
			ctrlBlk.m_State = CueControlBlock.State.Prestop;
			// UpdateCueControlBlock stops the sources once 0.01 DSP seconds have passed since
			// m_StopCount.
			ctrlBlk.m_StopWaitTime = StopWaitTime;
		}
		
		/// <summary>
		/// キューの停止
		/// </summary>
		/// <param name="cueName">キュー名</param>
		/// <param name="fadeTime">フェードアウトセカンド</param>
		public void StopCue(string cueName, float fadeTime = 0.0f)
		{
			string[] stringSeparators = new string[] { Constant.SUFFIX };
			if (cueName.Contains(stringSeparators[0]))
			{
				// The suffix is dropped, so every playing variant of the cue is stopped.
				string[] name = cueName.Split(stringSeparators, StringSplitOptions.RemoveEmptyEntries);
				cueName = name[0] + Constant.SUFFIX;
			}
			
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(cueName, -1);
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// Each matching block goes through the same three-way choice as the ID overload. A
				// zero fade time here becomes a 0.1 s fade.
				if (ctrlBlk.m_Cue.m_StopMode == Cue.StopMode.LoopEnd)
				{
					// Looping=Releaseの場合はループ制御を無効化(次ループ時に停止)
					ctrlBlk.m_LoopCount = NoLoop;
				}
				else if (fadeTime > 0)
				{
					// 所定時間だかけてフェードアウト
					SetFade(ctrlBlk.m_ID, ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume], Constant.MinVolume, fadeTime, true);
				}
				else
				{
					StopCue(ctrlBlk.m_ID, OverWriteFadeOutTime);
				}
			}
		}

		/// <summary>
		/// キューの停止
		/// </summary>
		/// <param name="ctrlID">発行された固有のID</param>
		/// <param name="fadeTime">フェードアウトセカンド</param>
		public void StopCue(int ctrlID, float fadeTime = 0.0f)
		{
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk == null) return;
			
			// Loop-end cues ignore fadeTime and keep playing until the current loop pass finishes.
			if (ctrlBlk.m_Cue.m_StopMode == Cue.StopMode.LoopEnd)
			{
				// Looping=Releaseの場合はループ制御を無効化(次ループ時に停止)
				ctrlBlk.m_LoopCount = NoLoop;
			}
			else if (fadeTime > 0)
			{
				// 所定時間だかけてフェードアウト
				SetFade(ctrlBlk.m_ID, ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume], Constant.MinVolume, fadeTime, true);
			}
			else
			{
				// 即時停止準備
				PreStopCue(ctrlBlk.m_ID);
			}
		}
		
		/// <summary>
		/// キューの一時停止
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		private static void PauseCue(CueControlBlock ctrlBlk)
		{
			if (ctrlBlk == null || ctrlBlk.m_ParentObject == null) return;
			// Only cues that allow pausing are paused.
			if (!ctrlBlk.m_Cue.m_Pause)	return;
			// A cue already stopping finishes its stop instead of pausing.
			if (ctrlBlk.m_State == CueControlBlock.State.Prestop || ctrlBlk.m_State == CueControlBlock.State.Stopping || ctrlBlk.m_State == CueControlBlock.State.Stopped) return;
	
			AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
			if (audioSrcs == null) return;

			foreach (AudioSource audioSrc in audioSrcs)
			{
				if (ctrlBlk.m_Cue.m_PlayMode == Cue.PlayMode.BGM)
				{
					// 先頭で止まっているか判定
					if (audioSrc.loop && audioSrc.timeSamples == 0)
					{
						// 止まっていると判定されれば止める
						audioSrc.Stop();
					}
					else
					{
						audioSrc.Pause();
						if(!audioSrc.loop)
						{
							// The intro's position is stored so ResumeCue can shorten the delay
							// before the looping body starts.
							ctrlBlk.m_PlayPosition = audioSrc.timeSamples;
						}
					}
				}
				else
				{
					audioSrc.Pause();
				}
			}
			
			ctrlBlk.m_State = CueControlBlock.State.Pause;
		}

		/// <summary>
		/// キューの再開
		/// </summary>
		/// <param name="ctrlBlk">対象のコントロールブロック</param>
		private void ResumeCue(CueControlBlock ctrlBlk)
		{
			if (ctrlBlk == null || ctrlBlk.m_ParentObject == null) return;
			if (!ctrlBlk.m_Cue.m_Pause) return;
			
			if (ctrlBlk.m_State == CueControlBlock.State.Pause)
			{
				AudioSource[] audioSrcs = null;
				if (ctrlBlk.m_Cue.m_PlayMode == Cue.PlayMode.BGM)
				{
					audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
					if (audioSrcs.Length != 0 && audioSrcs != null)
					{
						foreach (AudioSource audioSrc in audioSrcs)
						{
							if (audioSrc.loop)
							{
								// The body's delay is cut by the intro time already played. For
								// example, a 10 s delay with the intro paused at 264600 samples of
								// a 44100 Hz clip (6 s) starts the body after 4 s. Negative
								// results become 0.
								float delay = ctrlBlk.m_Cue.m_Delay - (float)ctrlBlk.m_PlayPosition / (float)audioSrc.clip.frequency;
								if(delay < 0.0f)
								{
									delay = 0.0f;
								}
								this.PlayAudioSource(audioSrc, delay);
							}
							else if (audioSrc.timeSamples > 0)
							{
								// 途中まで再生していたら再開する
								audioSrc.Play();
							}
						}
					}
				}
				else
				{
					audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
					if (audioSrcs.Length != 0 && audioSrcs != null)
					{
						foreach (AudioSource audioSrc in audioSrcs)
						{
							audioSrc.Play();
						}
					}
				}
				// Only a paused cue is set back to Playing; a stopping cue is left to finish.
				ctrlBlk.m_State = CueControlBlock.State.Playing;
			}
		}
		
		/// <summary>
		/// キューの音量セット
		/// </summary>
		/// <param name="cueName">キュー名</param>
		/// <param name="volume">音量</param>
		/// <param name="fadeTime">フェードセカンド</param>
		public void SetCueVolume(string cueName, float volume, float fadeTime = 0.0f)
		{
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(cueName, -1);
			if (ctrlBlks == null) return;
			
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// The target is the cue's base volume times the given factor, reached from the
				// current volume. For example, base 0.8 with volume 0.5 fades to 0.4.
				float value = ctrlBlk.m_Cue.m_Volume.m_Value;
				value *= volume;
				SetFade(ctrlBlk.m_ID, ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume], value, fadeTime);
			}
		}
		
		/// <summary>
		/// キューのエフェクト有効無効設定
		/// </summary>
		/// <param name="cueName">キュー名</param>
		/// <param name="bypassFlag">エフェクト無効化フラグ</param>
		public void SetCueBypassEffect(string cueName, bool bypassFlag)
		{
			// Changes bypass on sources already playing. Cues started later take their bypass from
			// PlayCue again.
			SetCueBypassEffect(CueControlBlockManager.GetControlBlocks(cueName, -1), bypassFlag);
		}
		
		/// <summary>
		/// キューのエフェクト有効無効設定
		/// </summary>
		/// <param name="ctrlBlks">コントロールブロックコレクション</param>
		/// <param name="bypassFlag">エフェクト無効化フラグ</param>
		private void SetCueBypassEffect(List<CueControlBlock> ctrlBlks, bool bypassFlag)
		{
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				if (ctrlBlk.m_ParentObject == null) continue;
				
				AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
				if (audioSrcs == null) continue;
				
				foreach (AudioSource audioSrc in audioSrcs)
				{
					audioSrc.bypassEffects = bypassFlag;
				}
			}
		}

		/// <summary>
		/// キューが再生中か？
		/// </summary>
		/// <param name="ctrlID">発行された固有のID</param>
		/// <return>再生中なら true</return>
		public bool IsPlayingCue(int ctrlID)
		{		
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk == null) {
				return false;
			}
			if (ctrlBlk.m_ParentObject == null) {
				return false;
			}
			// Reserved blocks, delayed behind a BGM stop, do not count as playing yet.
			if( ctrlBlk.m_State == CueControlBlock.State.Preplay ||
				ctrlBlk.m_State == CueControlBlock.State.Playing ||
				ctrlBlk.m_State == CueControlBlock.State.Pause)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when at least one of the block's sources reports isPlaying.
		/// </summary>
		private bool IsPlayingAudioSource(int ctrlID)
		{
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk == null) return false;

			bool isPlaying = false;

			AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
			if (audioSrcs.Length != 0 && audioSrcs != null)
			{
				foreach (AudioSource audioSrc in audioSrcs)
				{
					if (audioSrc.isPlaying)
					{
						isPlaying = true;
					}
				}
			}
			return isPlaying;
		}

		/// <summary>
		/// キュー再生パラメータを設定する
		/// </summary>
		/// <param name="audioSrc">設定するAudioSource</param>
		/// <param name="cue">キュー</param>
		/// <param name="parameters">乱数演算によるパラメータ決定</param>
		private void SetCuePlayParameter(AudioSource audioSrc, Cue cue, float[] parameters)
		{
			// Only single-asset and BGM cues use AudioSource looping, and only for a nonzero loop
			// count. Multi-asset sequences are repeated by UpdateIsPlayingSeqLoop.
			audioSrc.loop = false;
			if (cue.m_AssetNum == 1 || cue.m_PlayMode == Cue.PlayMode.BGM)
			{
				// 無限ループ指定されているか判定
				if (cue.m_LoopNum != 0)
				{
					audioSrc.loop = true;
				}
			}

			// 2バス分噛ませた音量設定
			float volume = parameters[(int)Cue.RandomParamType.Volume];
			// Initial volume is parameter × master × bus (if different from master) × category
			// (unless Master), clamped to the volume range. Pitch and pan are written raw;
			// UpdateParameter applies bus pitch each frame.
			BusControlBlock tmpMasterBus = BusControlBlockManager.GetControlBlock(Bus.MasterBus);
			BusControlBlock tmpBus = BusControlBlockManager.GetControlBlock(cue.m_OutputBus);
			volume *= tmpMasterBus.m_Bus.m_Volume;
			if (cue.m_OutputBus != Bus.MasterBus)
			{
				volume *= tmpBus.m_Bus.m_Volume;
			}
			if (tmpBus.m_Bus.m_Category != Bus.Category.Master)
			{
				volume *= m_CategoryVolume[(int)tmpBus.m_Bus.m_Category];
			}
			audioSrc.volume = Mathf.Clamp(volume, Constant.MinVolume, Constant.MaxVolume);
			// ピッチ・パン設定
			audioSrc.pitch = parameters[(int)Cue.RandomParamType.Pitch];
			audioSrc.panStereo = parameters[(int)Cue.RandomParamType.Pan];
		}
		
		/// <summary>
		/// Cue毎に乱数演算を行う
		/// </summary>
		/// <param name="cue">キュー</param>
		/// <param name="parameters">乱数演算結果を返す引数</param>
		/// <param name="volumeMulti">キュー毎に設定されている音量に掛け合わされる値</param>
		/// <param name="pitchMulti">キュー毎に設定されているピッチに掛け合わされる値</param>
		/// <param name="panMulti">キュー毎に設定されているパンに加算される値</param>
		private static void CalcCueRandomParameter(Cue cue, ref float[] parameters, float volumeMulti = 1.0f, float pitchMulti = 1.0f, float panMulti = 0.0f)
		{
			// 音量演算
			float volume = cue.m_Volume.m_Value;
			// Volume is value × multiplier plus a uniform offset within ±range, and is not clamped
			// here. For example, 0.8 × 0.5 with range 0.1 gives 0.3 to 0.5.
			volume *= volumeMulti;
			if (cue.m_Volume.m_Range > 0.0f)
			{
				volume += UnityEngine.Random.Range(-cue.m_Volume.m_Range, cue.m_Volume.m_Range);
			}

			// ピッチ演算
			float pitch = cue.m_Pitch.m_Value;
			pitch *= pitchMulti;
			if (cue.m_Pitch.m_Range > 0.0f)
			{
				pitch += UnityEngine.Random.Range(-cue.m_Pitch.m_Range, cue.m_Pitch.m_Range);
			}
			// Pitch is clamped. Pan is additive rather than a multiplier and is clamped
			// afterwards.
			pitch = Mathf.Clamp(pitch, Constant.MinPitch, Constant.MaxPitch);
			
			// パン演算
			float pan = cue.m_Pan.m_Value;
			pan += panMulti;
			if (cue.m_Pan.m_Range > 0.0f)
			{
				pan += UnityEngine.Random.Range(-cue.m_Pan.m_Range, cue.m_Pan.m_Range);
			}
			pan = Mathf.Clamp(pan, Constant.MinPan, Constant.MaxPan);
			
			// 結果を代入
			parameters[(int)Cue.RandomParamType.Volume] = volume;
			parameters[(int)Cue.RandomParamType.Pitch] = pitch;
			parameters[(int)Cue.RandomParamType.Pan] = pan;
		}

		/// <summary>
		/// 再生可能なキューか
		/// </summary>
		/// <param name="cue">キュー</param>
		/// <param name="ctrlID">コントロールブロックID</param>
		/// <param name="suffix">ファイル名の接尾辞</param>
		/// <param name="bgmFadeOutTime">BGM停止の際のフェードアウト時間</param>
		private IsPlayableResult IsPlayableCue(Cue cue, int ctrlID, string suffix = "", float bgmFadeOutTime = Engine.BGMFadeOutTime)
		{
			IsPlayableResult result = IsPlayableResult.Play;
			if(cue.m_PlayType == Cue.PlayType.BGM ||
				cue.m_PlayType == Cue.PlayType.BGM_CrossFade)
			{
				// A zero fade time from PlayCue falls back to BGMFadeOutTime, so an old BGM never
				// cuts off abruptly here.
				if(bgmFadeOutTime == 0.0f)
				{
					bgmFadeOutTime = Engine.BGMFadeOutTime;
				}
				result = this.IsPlayableBGMCue(cue, ctrlID, suffix, bgmFadeOutTime);
			}
			else
			{
				result = this.IsPlayableNotBGMCue(cue, ctrlID);
			}
			return result;
		}

		private IsPlayableResult IsPlayableBGMCue(Cue cue, int ctrlID, string suffix = "", float bgmFadeOutTime = Engine.BGMFadeOutTime)
		{
			IsPlayableResult result = IsPlayableResult.Play;
			// Checks every block on the same output bus, skipping the one just created for this
			// request.
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(cue.m_OutputBus);
			if (ctrlBlks == null)
			{
				return IsPlayableResult.Play;
			}
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				if(ctrlBlk.m_ID == ctrlID)
				{
					continue;
				}
				if(ctrlBlk.m_Cue.m_Name == cue.m_Name)
				{
					// With a suffix, a same-named cue counts as a match only when its first source
					// plays the first asset plus that suffix. Otherwise it is treated as a
					// different BGM and faded out.
					if(suffix.Length == 0 || ctrlBlk.m_ParentObject.GetComponent<AudioSource>().clip.name == cue.m_AssetNames[0] + suffix)
					{
						if( ctrlBlk.m_State == CueControlBlock.State.Pause)
						{
							// A matching paused BGM is resumed instead of restarted.
							this.ResumeCue(ctrlBlk);
							result = IsPlayableResult.NotPlayResume;
						}
						else
						{
							result = IsPlayableResult.NotPlayBGM;
						}
						continue;
					}
				}
				// Every other block on the bus fades out. Crossfade cues start at once, while
				// plain BGM waits 0.4 s. The result of the last block examined wins.
				this.StopCue(ctrlBlk.m_ID, bgmFadeOutTime);
				result = IsPlayableResult.PlayStop;
				if(cue.m_PlayType == Cue.PlayType.BGM_CrossFade)
				{
					result = IsPlayableResult.PlayStopNoWait;
				}
			}
			return result;
		}

		/// <summary>
		/// キュー再生可能か
		/// </summary>
		/// <param name="cue">再生キュー</param>
		/// <param name="ctrlID">再生ID</param>
		private IsPlayableResult IsPlayableNotBGMCue(Cue cue, int ctrlID)
		{
			int cnt = 0;
			CueControlBlock pastCtrlBlk = null;
			// サウンドソースのインスタンスIDを取得
			int instanceID = -1;
			CueControlBlock ctrlBlk;
			// サウンドソースごとの同時再生数上限チェックフラグ
			// 再生上限数の上書きを有効にした場合は、サウンドソースのインスタンスID毎に同時再生上限を判定する。
			if (cue.m_UseObjectInstanceID)
			{
				// With m_UseObjectInstanceID, the limit is counted per emitting GameObject instead
				// of across the whole cue.
				ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
				if(ctrlBlk != null && ctrlBlk.m_SourceObject != null)
				{
					instanceID = ctrlBlk.m_SourceObject.GetInstanceID();
				}
			}

			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(cue.m_Name, instanceID);
			if (ctrlBlks == null)
			{
				return IsPlayableResult.Play;
			}
			
			foreach(CueControlBlock tmpCtrlBlock in ctrlBlks)
			{
				// 停止中のものはカウントしない
				if(tmpCtrlBlock.m_State == CueControlBlock.State.Reserved ||
					tmpCtrlBlock.m_State == CueControlBlock.State.Prestop ||
					tmpCtrlBlock.m_State == CueControlBlock.State.Stopped ||
					tmpCtrlBlock.m_State == CueControlBlock.State.Stopping)
				{
					continue;
				}
				
				// 親オブジェクトが無い為、カウントしない
				if(tmpCtrlBlock.m_ParentObject == null)
				{
					continue;
				}
				
				// AudioSourceが無い為、カウントしない
				AudioSource[] audioSrcs = tmpCtrlBlock.m_ParentObject.GetComponents<AudioSource>();
				if (audioSrcs.Length == 0 || audioSrcs == null)
				{
					continue;
				}
				
				// 同時再生数が上書きで、より古い物があるか判定
				if(cnt == 0)
				{
					pastCtrlBlk = tmpCtrlBlock;
				}
				else if (pastCtrlBlk.m_CreatedTime > tmpCtrlBlock.m_CreatedTime)
				{
					pastCtrlBlk = tmpCtrlBlock;
				}
				cnt++;
			}
			
			IsPlayableResult result = IsPlayableResult.Play;
			// cueに設定されている同時再生数上限以上の場合
			if (cnt >= cue.m_Limit)
			{
				switch(cue.m_PlayType)
				{
				case Cue.PlayType.NotPlay:
					result = IsPlayableResult.NotPlay;
					break;
				case Cue.PlayType.Stop:
				default:
					PreStopCue(pastCtrlBlk.m_ID);
					result = IsPlayableResult.PlayStopNoWait;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// デシベル値を取得する
		/// </summary>
		/// <param name="ctrlID">コントロールID</param>
		/// <param name="channel">チャンネル番号</param>
		/// <returns>指定キューのデシベル値</returns>
		public float GetdBValue(int ctrlID, int channel)
		{
			// 下限値
			float ret = -160.0f;
			float outputLevel = ret;
			float refDbVal = OverWriteFadeOutTime;
			float rms = this.GetRMSValue(ctrlID, channel);
			// Decibels relative to the reference value. An RMS equal to the reference gives 0 dB,
			// and anything below -160 dB, including silence, is clamped to -160.
			outputLevel = 20.0f * Mathf.Log10(rms / refDbVal);
			if (outputLevel < ret) outputLevel = ret;
			
			return outputLevel;
		}
		
		/// <summary>
		/// RMS値を計算する
		/// </summary>
		/// <param name="ctrlID">コントロールブロックID</param>
		/// <param name="channel">チャンネル番号</param>
		/// <returns>指定キューのRMS値</returns>
		public float GetRMSValue(int ctrlID, int channel)
		{
			float rms = 0;
			// Reads 1024 output samples per source from the given channel and sums the per-source
			// RMS values. Two sources of constant 0.5 give 1.0.
			float[] samples = new float[1024];
			
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk != null && ctrlBlk.m_ParentObject != null)
			{
				AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
				if (audioSrcs != null && audioSrcs.Length > 0)
				{
					foreach (AudioSource audioSrc in audioSrcs)
					{
						audioSrc.GetOutputData(samples, channel);
						float tmpRMS = 0;
						foreach(float i in samples)
						{
							float f = (float)i;
							tmpRMS += f * f;
						}
						rms += Mathf.Sqrt(tmpRMS / 1024.0f);
					}
				}
			}
			
			return rms;
		}
		
		/// <summary>
		/// 指定したキューを取得
		/// </summary>
		/// <param name="index">キュー番号</param>
		/// <returns>キュー</returns>
		public Cue GetCue(int index)
		{
			// Out-of-range indexes return null rather than reaching Data.
			if (index < 0 || index >= this.GetCueNum())
			{
				return null;
			}
			return this.m_Data.GetCue(index);
		}
		
		/// <summary>
		/// 登録されているキュー数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetCueNum()
		{
			return this.m_Data.CueNum;
		}
		
		/// <summary>
		/// AudioSourceの再生
		/// </summary>
		/// <param name="audioSrc">AudioSource</param>
		/// <param name="delay">再生までの遅延セカンド</param>
		private void PlayAudioSource(AudioSource audioSrc, float delay)
		{
			this.PlayAudioSourceDelayed(audioSrc, delay);
		}

		/// <summary>
		/// AudioSourceの停止
		/// </summary>
		/// <param name="ctrlID">コントロールブロックID</param>
		private static void StopAudioSource(int ctrlID)
		{
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(ctrlID);
			if (ctrlBlk == null || ctrlBlk.m_ParentObject == null) return;

			AudioSource[] audioSrcs = ctrlBlk.m_ParentObject.GetComponents<AudioSource>();
			if (audioSrcs.Length == 0 || audioSrcs == null) return;
			
			foreach (AudioSource audioSrc in audioSrcs)
			{
				audioSrc.Stop();
			}
		}

		/// <summary>
		/// AudioSourceの再生
		/// </summary>
		/// <param name="audioSrc">AudioSource</param>
		/// <param name="delay">再生までの遅延セカンド</param>
		private void PlayAudioSourceDelayed(AudioSource audioSrc, float delay)
		{
			// A positive delay is handled by a coroutine on this component. Zero or negative
			// delays play at once.
			if (delay > 0.0f)
			{
				this.StartCoroutine(this.PlayAudioSourceDelayedCoroutine(audioSrc, delay));
			}
			else
			{
				audioSrc.Play();     // AudioSource 再生開始
			}
		}

		/// <summary>
		/// AudioSourceの遅延再生コルーチン
		/// </summary>
		/// <param name="audioSrc">AudioSource</param>
		/// <param name="delay">再生までの遅延セカンド</param>
		private IEnumerator PlayAudioSourceDelayedCoroutine(AudioSource audioSrc, float delay)
		{
			// Uses unscaled real time, so a changed Time.timeScale does not stretch the delay.
			float targetTime = Time.realtimeSinceStartup + delay;
			while (Time.realtimeSinceStartup < targetTime)
			{
				yield return new WaitForEndOfFrame();
			}
			
			// The source may have been destroyed during the wait, for example by
			// DestroyParentObject, and is then skipped.
			if (audioSrc != null)
			{
				audioSrc.Play();     // AudioSource 再生開始
			}
		}
		#endregion
		
		#region Bus関連のメソッド
		/// <summary>
		/// 指定したバスの再生を停止
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="fadeTime">フェードセカンド数</param>
		/// <return>成功したら true</return>
		public bool StopBus(int busNo, float fadeTime = 0.0f)
		{
			if (busNo < 0)
			{
				return false;
			}

			// With a fade, the bus volume ramps to minimum with the stop flag, and FadeStop then
			// calls StopBus with 0. Without a fade, each cue on the bus is pre-stopped at once.
			if (fadeTime > 0.0f)
			{
				BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(busNo);
				float tmp = busCtrlBlk.m_Bus.m_Volume; // Fadeに使う
				SetFade(busNo, tmp, Constant.MinVolume, fadeTime, true, Fade.TargetBus);
			}
			else
			{
				// バス番号が一致するもの
				List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(busNo);
				if (ctrlBlks == null) return false;

				foreach(CueControlBlock ctrlBlk in ctrlBlks)
				{
					StopCue(ctrlBlk.m_ID, 0.0f);
				}
			}
			return true;
		}

		/// <summary>
		/// バス名からバス番号を取得
		/// </summary>
		/// <param name="name">バス名</param>
		/// <return>番号</return>
		public int GetBusNo(string name)
		{
			// Returns the last bus with that name, or -1 when none matches.
			int busNo = -1;
			for (int i = 0; i < GetBusNum(); i++)
			{
				if (this.GetBus(i).m_Name == name)
				{
					busNo = i;
				}
			}
			return busNo;
		}
		
		/// <summary>
		/// カテゴリごとのバスのミュートをセットする
		/// </summary>
		/// <param name="category">バスのミュートを変更したいカテゴリ</param>
		/// <param name="flag">ミュートにするか戻すか、true:ミュート</param>
		public void SetBusMute(Bus.Category category, bool flag)
		{
			// Mutes every bus in the category. Sources read the flag through UpdateParameter.
			for( int i = 0 ; i < this.GetBusNum() ; i++)
			{
				BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(i);
				if( busCtrlBlk.m_Bus.m_Category == category)
				{
					SetBusMute(i, flag);
				}
			}
		}

		/// <summary>
		/// バスのミュートをセットする
		/// </summary>
		/// <param name="busNo">変更するバスの番号</param>
		/// <param name="flag">ミュートにするか戻すか、true:ミュート</param>
		public void SetBusMute(int busNo, bool flag)
		{
			BusControlBlockManager.SetMute(busNo, flag);
		}

		/// <summary>
		/// 指定したバスのボリュームを指定時間でセットする
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="volume">音量</param>
		/// <param name="fadeTime">フェードセカンド</param>
		/// <return>成功したら true</return>
		public bool SetBusVolume(int busNo, float volume, float fadeTime = 0.0f)
		{
			return this.SetBusParameter(busNo, volume, Fade.ParamVolume, fadeTime);
		}
		
		/// <summary>
		/// 指定したバスのピッチを指定時間でセットする
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="pitch">ピッチ</param>
		/// <param name="fadeTime">フェードセカンド</param>
		/// <return>成功したら true</return>
		public bool SetBusPitch(int busNo, float pitch, float fadeTime = 0.0f)
		{
			return this.SetBusParameter(busNo, pitch, Fade.ParamPitch, fadeTime);
		}
		
		/// <summary>
		/// 指定したバスのパンを指定時間でセットする
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="pan">パン</param>
		/// <param name="fadeTime">フェードセカンド</param>
		/// <return>成功したら true</return>
		public bool SetBusPan(int busNo, float pan, float fadeTime = 0.0f)
		{
			return this.SetBusParameter(busNo, pan, Fade.ParamPan, fadeTime);
		}

		private bool SetBusParameter(int busNo, float value, byte fadeType, float fadeTime= 0.0f)
		{
			if (busNo < 0)
			{
				return false;
			}

			BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(busNo);
			float tmp = busCtrlBlk.m_Bus.m_Volume; // Fadeに使う
			// The fade type ORs the bus-target flag with the parameter kind, and IsFadeEnd splits
			// it again with GetFadeTarget and GetFadeParam.
			SetFade(busNo, tmp, value, fadeTime, false, (byte)(Fade.TargetBus | fadeType));
			return true;
		}
		
		/// <summary>
		/// 指定したバスのエフェクトの有効・無効を指定する
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="flag">エフェクト無効化フラグ</param>
		public void SetBusBypassEffect(int busNo, bool flag)
		{
			if (busNo < 0)
			{
				return;
			}

			// The flag is stored for cues started later and also applied to cues already on the
			// bus.
			BusControlBlockManager.SetBypassFX(busNo, flag);
			SetCueBypassEffect(CueControlBlockManager.GetControlBlocks(busNo), flag);
		}
		
		/// <summary>
		/// 指定したバスが再生中か？
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <return>再生中なら true</return>
		private bool IsPlayingBus(int busNo)
		{
			// True as soon as one cue on the bus is in Preplay, Playing or Pause.
			if (busNo < 0)
			{
				return false;
			}
			
			List<CueControlBlock> ctrlBlks = CueControlBlockManager.GetControlBlocks(busNo);
			if (ctrlBlks == null) return false;

			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// 一個でも再生してたらおわり
				if (this.IsPlayingCue(ctrlBlk.m_ID))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// 指定したバスのエフェクトを指定する
		/// </summary>
		/// <param name="busNo">Bus番号</param>
		/// <param name="parentObject">オーディオソースをアタッチするゲームオブジェクト</param>
		/// <return>成功したら true</return>
		private bool ApplyBusEffect(int busNo, GameObject parentObject)
		{
			bool ret = true;
			BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(busNo);

			// Adds the filter configured for the bus type to the parent object. A bus with no
			// effect type returns false and adds nothing.
			switch (busCtrlBlk.m_Bus.m_FXType)
			{
			case FX.Type.Reverb:
				FX.Reverb revCue = GetReverb(busCtrlBlk.m_Bus.m_FXID);
				revCue.SetFilter(parentObject);
				break;
			case FX.Type.Chorus:
				FX.Chorus chrCue = GetChorus(busCtrlBlk.m_Bus.m_FXID);
				chrCue.SetFilter(parentObject);
				break;
			case FX.Type.Echo:
				FX.Echo ecoCue = GetEcho(busCtrlBlk.m_Bus.m_FXID);
				ecoCue.SetFilter(parentObject);
				break;
			case FX.Type.Distortion:
				FX.Distortion disCue = GetDistortion(busCtrlBlk.m_Bus.m_FXID);
				disCue.SetFilter(parentObject);
				break;
			case FX.Type.EQ:
				FX.EQ eqCue = GetEQ(busCtrlBlk.m_Bus.m_FXID);
				eqCue.SetFilter(parentObject);
				break;			
			default:
				ret = false;
				break;
			}
			return ret;
		}

		/// <summary>
		/// 指定したBusを取得
		/// </summary>
		/// <param name="index">Bus番号</param>
		/// <returns>Bus</returns>
		public Bus GetBus(int index)
		{
			// Out-of-range indexes return null.
			if (index < 0 || index >= this.GetBusNum())
			{
				return null;
			}

			return this.m_Data.GetBus(index);
		}

		/// <summary>
		/// 登録されているBus数を取得
		/// </summary>
		/// <returns>登録数</returns>
		public int GetBusNum()
		{
			return this.m_Data.BusNum;
		}
		#endregion
		
		/// <summary>
		/// 全ての再生を停止
		/// </summary>
		/// <param name="fadeTime">フェードセカンド</param>
		public void StopAll(float fadeTime = 0.0f)
		{
			List<CueControlBlock> ctrlBlks;

			ctrlBlks = CueControlBlockManager.GetControlBlocks(string.Empty, -1);
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// With a fade, every block ramps to silence and then stops through FadeStop.
				// Without one, every block is pre-stopped at once.
				if (fadeTime > 0.0f)
				{
					SetFade(ctrlBlk.m_ID, ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume], Constant.MinVolume, fadeTime, true);
				}
				else
				{
					PreStopCue(ctrlBlk.m_ID);
				}
			}
		}

		/// <summary>
		/// 全ての再生を一時停止
		/// </summary>
		public void PauseAll()
		{
			List<CueControlBlock> ctrlBlks;

			ctrlBlks = CueControlBlockManager.GetControlBlocks(string.Empty, -1);
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				// Blocks whose cue does not allow pausing keep playing.
				if (ctrlBlk.m_Cue.m_Pause)
				{
					PauseCue(ctrlBlk);
				}
			}
		}
		
		/// <summary>
		/// 全ての再生を再開
		/// </summary>
		public void ResumeAll()
		{
			List<CueControlBlock> ctrlBlks;

			ctrlBlks = CueControlBlockManager.GetControlBlocks(string.Empty, -1);
			if (ctrlBlks == null) return;
			foreach(CueControlBlock ctrlBlk in ctrlBlks)
			{
				this.ResumeCue(ctrlBlk);
			}
		}
		
		/// <summary>
		/// カテゴリの再生を停止
		/// </summary>
		/// <param name="category">カテゴリ</param>
		/// <param name="fadeTime">フェードセカンド数</param>
		/// <return>成功したら true</return>
		public bool StopCategory(Bus.Category category, float fadeTime = 0.0f)
		{
			for(int i = 0 ; i < this.GetBusNum() ; i++)
			{
				BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(i);
				// Stops each bus of the category, with the same fade rules as StopBus. The result
				// is true whatever the buses do.
				if( busCtrlBlk.m_Bus.m_Category == category)
				{
					this.StopBus(i, fadeTime);
				}
			}
			return true;
		}
		
		/// <summary>
		/// カテゴリの音量設定
		/// </summary>
		/// <param name="category">カテゴリ</param>
		/// <param name="volume">音量</param>
		public void SetCategoryVolume(Bus.Category category, float volume)
		{
			// Not clamped. Playing cues pick the new value up in the next UpdateParameter. For
			// example, 0.5 halves the volume of every bus in that category.
			this.m_CategoryVolume[(int)category] = volume;
		}
		
		/// <summary>
		/// カテゴリの音量の取得
		/// </summary>
		/// <param name="category">カテゴリ</param>
		/// <return>音量</return>
		public float GetCategoryVolume(Bus.Category category)
		{
			return this.m_CategoryVolume[(int)category];
		}
		
		#region リバーブに関するメソッド
		/// <summary>
		/// 指定したリバーブを取得
		/// </summary>
		/// <param name="index">リバーブ番号</param>
		/// <return>リバーブ</return>
		public FX.Reverb GetReverb(int index)
		{
			// This and the other effect getters return null for an out-of-range ID instead of
			// reaching Data.
			if (index < 0 || index >= GetReverbNum())
			{
				return null;
			}
			return this.m_Data.GetReverb(index);
		}
		
		/// <summary>
		/// 登録されているリバーブ数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetReverbNum()
		{
			return this.m_Data.ReverbNum;
		}
		#endregion
		
		#region コーラスに関するメソッド
		/// <summary>
		/// 指定したコーラスを取得
		/// </summary>
		/// <param name="index">コーラス番号</param>
		/// <return>コーラス</return>
		public FX.Chorus GetChorus(int index)
		{
			if (index < 0 || index >= GetChorusNum())
			{
				return null;
			}
			return this.m_Data.GetChorus(index);
		}
		
		/// <summary>
		/// 登録されているコーラス数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetChorusNum()
		{
			return this.m_Data.ChorusNum;
		}
		#endregion

		#region エコーに関するメソッド
		/// <summary>
		/// 指定したエコーを取得
		/// </summary>
		/// <param name="index">エコー番号</param>
		/// <return>エコー</return>
		public FX.Echo GetEcho(int index)
		{
			if (index < 0 || index >= GetEchoNum())
			{
				return null;
			}
			return this.m_Data.GetEcho(index);
		}
		
		/// <summary>
		/// 登録されているエコー数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetEchoNum()
		{
			return this.m_Data.EchoNum;
		}
		#endregion

		#region ひずみに関するメソッド
		/// <summary>
		/// 指定したひずみを取得
		/// </summary>
		/// <param name="index">ひずみ番号</param>
		/// <return>ひずみ</return>
		public FX.Distortion GetDistortion(int index)
		{
			if (index < 0 || index >= GetDistortionNum())
			{
				return null;
			}
			return this.m_Data.GetDistortion(index);
		}
		
		/// <summary>
		/// 登録されているひずみ数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetDistortionNum()
		{
			return this.m_Data.DistortionNum;
		}
		#endregion
		
		#region EQに関する
		/// <summary>
		/// 指定したEQを取得
		/// </summary>
		/// <param name="index">EQ番号</param>
		/// <return>EQ</return>
		public FX.EQ GetEQ(int index)
		{
			if (index < 0 || index >= GetEQNum())
			{
				return null;
			}
			return this.m_Data.GetEQ(index);
		}
		
		/// <summary>
		/// 登録されているEQ数を取得
		/// </summary>
		/// <return>登録数</return>
		public int GetEQNum()
		{
			return this.m_Data.EQNum;
		}
		#endregion
		
		#region ダッキングに関するメソッド
		/// <summary>
		/// Ducking on a bus moves from Off to VolumeDown through a bus volume fade. When the fade
		/// finishes it becomes VolumeKeep, then VolumeUp through EndDucking, and finally Off again.
		/// </summary>
		private void StartDucking(Cue.Ducking ducking)
		{
			// バス番号が-1(使用しない)場合は処理をしない
			if (ducking.m_TargetBus < 0)
			{
				return;
			}
			
			BusControlBlock busCtrlBlk = BusControlBlockManager.GetControlBlock(ducking.m_TargetBus);
			switch (this.m_Ducking[ducking.m_TargetBus].m_State)
			{
			case Ducking.State.VolumeKeep:
				// ターゲットバス音量の指定と今のバスの音量が一致していたら処理をしない
				if (busCtrlBlk.m_Bus.m_Volume == ducking.m_TargetVolume)
				{
					return;
				}
				break;
			case Ducking.State.VolumeDown:
			case Ducking.State.VolumeUp:
				{
					// バスフェード対象検索
					Fade fadeInfo = m_Fade.Find((Fade x) => x.m_CtrlIDorBusNo == ducking.m_TargetBus);
					// A ducking request during an active bus fade retargets that fade to the
					// authored volume × ratio over the new fade-in time.
					if (fadeInfo != null && fadeInfo.m_IsStop == false)
					{
						fadeInfo.m_SourceValue = busCtrlBlk.m_Bus.m_Volume;

						Bus bus = this.GetBus(ducking.m_TargetBus);
						if (bus == null) break;

						fadeInfo.m_TargetValue = bus.m_Volume * ducking.m_TargetVolume;
						fadeInfo.m_Time = ducking.m_FadeInTime;
						this.m_Ducking[ducking.m_TargetBus].m_State = Ducking.State.VolumeDown;
					}
				}
				break;
			case Ducking.State.Off:
			default:
				// Busのボリュームを指定された音量にfadeInTimeの時間をかけて変更する
				if(this.SetBusVolume(ducking.m_TargetBus, busCtrlBlk.m_Bus.m_Volume * ducking.m_TargetVolume, ducking.m_FadeInTime) == true)
				{
					this.m_Ducking[ducking.m_TargetBus].m_State = Ducking.State.VolumeDown;
					this.m_Ducking[ducking.m_TargetBus].m_ReleaseTime = ducking.m_FadeOutTime;
					this.m_Ducking[ducking.m_TargetBus].m_TargetVolume = ducking.m_TargetVolume;
				}
				break;
			}
		}
		
		private void EndDucking(int busNo)
		{
			// ダッキング中のキューがなくなっていたらダッキングを解除する
			if (this.m_Ducking[busNo].m_State == Ducking.State.VolumeKeep)
			{
				Bus bus = this.GetBus(busNo);
				// Fades the bus back to its authored volume over the release time stored by
				// StartDucking.
				if (this.SetBusVolume(busNo, bus.m_Volume, this.m_Ducking[busNo].m_ReleaseTime))
				{
					this.m_Ducking[busNo].m_State = Ducking.State.VolumeUp;
				}
			}
		}
		
		private void ResetDucking(int busNo, float waitTime)
		{
			// Runs as a coroutine so the reset can wait out a BGM start delay.
			this.StartCoroutine(this.ResetDuckingCoroutine(busNo, waitTime));
		}

		private IEnumerator ResetDuckingCoroutine(int busNo, float waitTime)
		{
			float targetTime = Time.realtimeSinceStartup + waitTime;
			while (Time.realtimeSinceStartup < targetTime)
			{
				yield return new WaitForEndOfFrame();
			}
			
			Bus bus = this.GetBus(busNo);
			// バスのコントロールブロックを取得
			var busCtrlBlk = BusControlBlockManager.GetControlBlock(busNo);
			// Snaps the bus straight back to its authored volume, sets its ducking slot to Off,
			// then drops its pending non-stop fades so none can lower it again.
			busCtrlBlk.m_Bus.m_Volume = bus.m_Volume;

			this.m_Ducking[busNo].m_State = Ducking.State.Off;
			this.m_Ducking[busNo].m_ReleaseTime = 0.0f;

			// ダッキングのフェードを強制削除
			for (int i = m_Fade.Count - 1; i >= 0; i--)
			{
				if (m_Fade[i].m_CtrlIDorBusNo == busNo && m_Fade[i].m_IsStop == false)
				{
					m_Fade.Remove(m_Fade[i]);
				}
			}
		}
		
		private void UpdateDucking(CueControlBlock ctrlBlk, bool[] isDuckingEnd)
		{
			// Called only for Playing blocks, so a cue keeps its target bus ducked while it plays.
			if (ctrlBlk.m_Cue.m_Ducking.m_TargetBus > 0)
			{
				isDuckingEnd[ctrlBlk.m_Cue.m_Ducking.m_TargetBus] = IsDuckingOff(ctrlBlk);	// ダッキングがしていたらfalse
			}
		}
		
		private bool IsDuckingOff(CueControlBlock ctrlBlk)
		{
			// キューのダッキング終了判定
			Cue cue = ctrlBlk.m_Cue;
			// Ducking ends for this cue when there is no target bus or the bus is not ducked. It
			// also ends when the cue no longer counts as playing or is fading out to stop.
			if (cue.m_Ducking.m_TargetBus < 0)
			{
				return true;
			}
			if (this.m_Ducking[cue.m_Ducking.m_TargetBus].m_State == Ducking.State.Off)
			{
				return true;
			}
			if (!this.IsPlayingCue(ctrlBlk.m_ID))
			{
				return true;
			}
			Fade fadeInfo = m_Fade.Find((Fade x) => x.m_CtrlIDorBusNo == ctrlBlk.m_ID);	// フェード対象検索
			if (fadeInfo != null && fadeInfo.m_IsStop == true)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Fade関連のメソッド
		private bool SetFade(int ctrlIDorBusNo, float sourceValue, float targetValue, float fadeTime, bool stopFlag = false, byte paramType = 0)
		{
			// Appends a new entry. An existing fade on the same ID is not replaced, so both keep
			// stepping the same value.
			Fade fadeInfo = new Fade();
			fadeInfo.m_CtrlIDorBusNo = ctrlIDorBusNo;
			fadeInfo.m_Time = fadeTime;
			fadeInfo.m_SourceValue = sourceValue;
			fadeInfo.m_TargetValue = targetValue;
			fadeInfo.m_IsStop = stopFlag;
			fadeInfo.m_Type = paramType;
			// The current DSP time is stored so the first step measures elapsed time from the
			// call.
			fadeInfo.m_AudioSettingsDspTime = UnityEngine.AudioSettings.dspTime;
			fadeInfo.m_State = Fade.State.Working;
			m_Fade.Add(fadeInfo);
			return true;
		}
		
		private void RemoveFade(int ctrlIDorBusNo, byte paramType)
		{
			// Removes only the first entry matching both ID and type.
			Fade fadeInfo = m_Fade.Find((Fade x) => x.m_CtrlIDorBusNo == ctrlIDorBusNo && x.m_Type == paramType);
			if (fadeInfo != null)
			{
				m_Fade.Remove(fadeInfo);
			}
		}
		
		private static bool CalcFadeParameter(ref float current, Fade fadeInfo, float min, float max)
		{
			bool isEnd = false;
			if (fadeInfo.m_Time == 0.0f)
			{
				// フェード時間が0なら即時に目標値へ
				current = current + (fadeInfo.m_TargetValue - fadeInfo.m_SourceValue);
			}
			else
			{
				// Steps incrementally, adding the slope times the DSP time since the last step.
				// For example, a fade from 1 to 0 over 2 s moves the value down 0.25 after 0.5 s.
				current = current + ((fadeInfo.m_TargetValue - fadeInfo.m_SourceValue) / fadeInfo.m_Time) * (float)(AudioSettings.dspTime - fadeInfo.m_AudioSettingsDspTime);
				fadeInfo.m_AudioSettingsDspTime = UnityEngine.AudioSettings.dspTime;
			}
			
			// 適切な範囲内に収める
			current = Mathf.Clamp(current, min, max);
			// The fade ends once the value reaches or passes the target in the fade's direction,
			// and the value is then snapped onto the target.
			if (fadeInfo.m_TargetValue > fadeInfo.m_SourceValue)
			{
				if (current >= fadeInfo.m_TargetValue)
				{
					current = fadeInfo.m_TargetValue;
					isEnd = true; // フェード終了
				}
			}
			else
			{
				if (current <= fadeInfo.m_TargetValue)
				{
					current = fadeInfo.m_TargetValue;
					// フェード終了
					isEnd = true;
				}
			}
			
			return isEnd;
		}
		
		private void UpdateFade()
		{
			// Walks backwards because finished entries are removed during the walk, including by
			// IsFadeEnd itself.
			for(int i = m_Fade.Count - 1 ; i >= 0 ; --i)
			{
				Fade fadeInfo = m_Fade[i];
				if(!IsFadeEnd(fadeInfo))
				{
					continue;
				}
				
				// Marked End before handling. FadeStop or FadeDucking then sets it to Off, which
				// triggers removal.
				fadeInfo.m_State = Fade.State.End;
				
				// 停止か否か
				if (fadeInfo.m_IsStop)
				{
					FadeStop(fadeInfo);
				}
				else
				{
					// ダッキングの判定
					FadeDucking(fadeInfo);
				}
				
				// 処理済みのフェードを削除
				if(fadeInfo.m_State == Fade.State.Off)
				{
					m_Fade.Remove(fadeInfo);
				}
			}
		}
		
		private bool IsFadeEnd(Fade fadeInfo)
		{
			bool isFadeEnd = false;
			// コントロールブロックを取得
			CueControlBlock ctrlBlk = CueControlBlockManager.GetControlBlock(fadeInfo.m_CtrlIDorBusNo);
			BusControlBlock busCtrlBlk;
			// The low bits give the parameter kind and GetFadeTarget gives cue or bus. A cue fade
			// whose block no longer exists is removed and reports not finished.
			byte paramLevel = Fade.GetFadeParam(fadeInfo.m_Type);
			switch (paramLevel)
			{
			case Fade.ParamVolume:
				switch (Fade.GetFadeTarget(fadeInfo.m_Type))
				{
				case Fade.TargetCue:
					if (ctrlBlk == null)
					{
						m_Fade.Remove(fadeInfo);
						break;
					}
					isFadeEnd = CalcFadeParameter(ref ctrlBlk.m_Params[(int)Cue.RandomParamType.Volume], fadeInfo, Constant.MinVolume, Constant.MaxVolume);
					break;
				case Fade.TargetBus:
					busCtrlBlk = BusControlBlockManager.GetControlBlock(fadeInfo.m_CtrlIDorBusNo);
					isFadeEnd = CalcFadeParameter(ref busCtrlBlk.m_Bus.m_Volume, fadeInfo, Constant.MinVolume, Constant.MaxVolume);
					break;
				}
				break;
			case Fade.ParamPitch:
				switch (Fade.GetFadeTarget(fadeInfo.m_Type))
				{
				case Fade.TargetCue:
					if (ctrlBlk == null)
					{
						m_Fade.Remove(fadeInfo);
						break;
					}
					isFadeEnd = CalcFadeParameter(ref ctrlBlk.m_Params[(int)Cue.RandomParamType.Pitch], fadeInfo, Constant.MinPitch, Constant.MaxPitch);
					break;
				case Fade.TargetBus:
					// Bus pitch and pan entries are not stepped here and report not finished.
					break;
				}
				break;
			case Fade.ParamPan:
				switch (Fade.GetFadeTarget(fadeInfo.m_Type))
				{
				case Fade.TargetCue:
					if (ctrlBlk == null)
					{
						m_Fade.Remove(fadeInfo);
						break;
					}
					isFadeEnd = CalcFadeParameter(ref ctrlBlk.m_Params[(int)Cue.RandomParamType.Pan], fadeInfo, Constant.MinPan, Constant.MaxPan);
					break;
				case Fade.TargetBus:
					break;
				}
				break;
			}
			
			return isFadeEnd;
		}
		
		private void FadeStop(Fade fadeInfo)
		{
			switch (Fade.GetFadeTarget(fadeInfo.m_Type))
			{
			case Fade.TargetCue:
				// A stop fade finishing on a cue pre-stops it. On a bus, it pre-stops every cue on
				// that bus.
				StopCue(fadeInfo.m_CtrlIDorBusNo, 0f);
				fadeInfo.m_State = Fade.State.Off;
				break;
			case Fade.TargetBus:
				StopBus(fadeInfo.m_CtrlIDorBusNo, 0f);
				fadeInfo.m_State = Fade.State.Off;
				break;
			}
		}
		
		private void FadeDucking(Fade fadeInfo)
		{
			fadeInfo.m_State = Fade.State.Off;
			switch (Fade.GetFadeTarget(fadeInfo.m_Type))
			{
			case Fade.TargetBus:
				// カットインダッキングの場合
				switch(m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_State)
				{
				case Ducking.State.VolumeDown:
					// A negative release time marks a cut-in duck, which goes straight to Off.
					// Otherwise the bus is held in VolumeKeep until EndDucking releases it.
					if(m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_ReleaseTime < 0.0f)
					{
						m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_State = Ducking.State.Off;
					} else {
						m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_State = Ducking.State.VolumeKeep;
					}
					break;
				case Ducking.State.VolumeUp:
					// The restore fade has finished, so the bus is back at its authored volume and
					// can be ducked again from scratch.
					m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_State = Ducking.State.Off;
					m_Ducking[fadeInfo.m_CtrlIDorBusNo].m_ReleaseTime = 0.0f;
					break;
				}
				break;
			case Fade.TargetCue:
				break;
			}
		}
		#endregion //Fadeに関するメソッド
	}
}
