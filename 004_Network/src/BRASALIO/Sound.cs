using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace BRASALIO
{
namespace Sound
{
	public class Ducking
	{
		public enum State
		{
			Off			= 0,
			VolumeDown	= 1,
			VolumeKeep	= 2,
			VolumeUp	= 3,
		}

		internal State	m_State;
		internal float	m_TargetVolume;
		internal float	m_ReleaseTime;
	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public class Fade
	{
		public enum State
		{
			Off		= 0,
			Working	= 1,
			End		= 2,
		}

		public const byte TargetMask	= 0xf0;
		public const byte ParamMask		= 0x0f;
		public const byte TargetCue		= 0x00;
		public const byte TargetBus		= 0x10;
		public const byte ParamVolume	= 0x00;
		public const byte ParamPitch	= 0x01;
		public const byte ParamPan		= 0x02;
		internal State	m_State;
		internal int	m_CtrlIDorBusNo;
		internal float	m_Time;
		internal float	m_SourceValue;
		internal float	m_TargetValue;
		internal bool	m_IsStop;
		internal byte	m_Type;
		internal double	m_AudioSettingsDspTime;

		public static byte GetFadeTarget(byte type)
		{
			return (byte)(type & TargetMask);
		}
		public static byte GetFadeParam(byte type)
		{
			return (byte)(type & ParamMask);
		}
	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public class BusControlBlock
	{
		// setting value
		internal Bus	m_Bus;
		internal bool	m_BypassFX;
		internal bool	m_IsMuted;
	}

	public static class BusControlBlockManager
	{
		private static List<BusControlBlock>			m_BusControlBlock		= new List<BusControlBlock>();

		public static void AddControlBlock(BusControlBlock ctrlBlk)
		{
			m_BusControlBlock.Add(ctrlBlk);
		}
		public static BusControlBlock GetControlBlock(int busNo)
		{
			return m_BusControlBlock[busNo];
		}

		// FX ByPass
		public static bool SetBypassFX(int busNo, bool flag)
		{
			if( ( busNo >= m_BusControlBlock.Count ) || ( busNo < 0 ) )
			{
				return false;
			}

			m_BusControlBlock[busNo].m_BypassFX = flag;
			return true;
		}

		public static bool GetBypassFX(int busNo, ref bool flag)
		{
			if( ( busNo >= m_BusControlBlock.Count ) || ( busNo < 0 ) )
			{
				return false;
			}

			flag = m_BusControlBlock[busNo].m_BypassFX;
			return true;
		}

		// Mute
		public static bool SetMute(int busNo, bool flag)
		{
			if( ( busNo >= m_BusControlBlock.Count ) || ( busNo < 0 ) )
			{
				return false;
			}

			m_BusControlBlock[busNo].m_IsMuted = flag;
			return true;
		}

		public static bool GetMute(int busNo, ref bool flag)
		{
			if( ( busNo >= m_BusControlBlock.Count ) || ( busNo < 0 ) )
			{
				return false;
			}

			flag = m_BusControlBlock[busNo].m_IsMuted;
			return true;
		}

	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public class CueControlBlock
	{
		public enum State
		{
			None		= 0,
			Reserved,
			Preplay,
			Playing,
			Prestop,
			Stopping,
			Stopped,
			Pause,
		}

		internal int								m_ID;
		internal Cue								m_Cue;
		internal GameObject							m_ParentObject;
		internal GameObject							m_SourceObject;
		internal State								m_State;
		internal double								m_PlayCount;
		internal double								m_StopCount;
		internal double								m_CreatedTime;
		internal float								m_StopWaitTime;
		internal int								m_CurrentFileIndex;
		internal int								m_PlayPosition;		// PlayerがPlayしているファイルの相対位置
		internal int								m_LoopCount;		// 何番Loop中かを保存する
		internal float[]							m_Params			= new float[3];		// Vol, Pitch, Pan
		internal string								m_Suffix			= string.Empty;		// PlayCueでキュー名に付いた接尾辞

		public CueControlBlock(int id, GameObject parentObject, GameObject sourceObject, Cue cue)
		{
			if (cue == null)
			{
				return;
			}
			m_ID = id;
			m_ParentObject = parentObject;
			m_SourceObject = sourceObject;
			m_Cue = new Cue()
			{
				m_Name = cue.m_Name,
				m_AssetNames = cue.m_AssetNames,
				m_AssetNum = cue.m_AssetNum,
				m_PlayMode = cue.m_PlayMode,
				m_OutputBus = cue.m_OutputBus,
				m_Is3DSound = cue.m_Is3DSound,
				m_BypassFX = cue.m_BypassFX,
				m_RolloffMode = cue.m_RolloffMode,
				m_MinDistance = cue.m_MinDistance,
				m_MaxDistance = cue.m_MaxDistance,
				m_Volume = new Cue.Rand()
				{
					m_Value = cue.m_Volume.m_Value,
					m_Range = cue.m_Volume.m_Range,
				},
				m_Pitch = new Cue.Rand()
				{
					m_Value = cue.m_Pitch.m_Value,
					m_Range = cue.m_Pitch.m_Range,
				},
				m_Pan = new Cue.Rand()
				{
					m_Value = cue.m_Pan.m_Value,
					m_Range = cue.m_Pan.m_Range,
				},
				m_Ducking = new Cue.Ducking()
				{
					m_TargetBus = cue.m_Ducking.m_TargetBus,
					m_TargetVolume = cue.m_Ducking.m_TargetVolume,
					m_FadeInTime = cue.m_Ducking.m_FadeInTime,
					m_FadeOutTime = cue.m_Ducking.m_FadeOutTime,
				},
				m_LoopNum = cue.m_LoopNum,
				m_StopMode = cue.m_StopMode,
				m_Delay = cue.m_Delay,
				m_Priority = cue.m_Priority,
				m_IsUpdatePosition = cue.m_IsUpdatePosition,
				m_Pause = cue.m_Pause,
				m_Limit = cue.m_Limit,
				m_PlayType = cue.m_PlayType,
				m_UseObjectInstanceID = cue.m_UseObjectInstanceID,
			};
			m_State = State.Reserved;
			m_StopCount = 0.0;
			m_PlayCount = 0.0;
			m_CreatedTime = AudioSettings.dspTime;
			m_StopWaitTime = 0f;
			m_CurrentFileIndex = 0;
			m_PlayPosition = 0;
			m_LoopCount = 0;
			m_Params[0] = cue.m_Volume.m_Value;
			m_Params[1] = cue.m_Pitch.m_Value;
			m_Params[2] = cue.m_Pan.m_Value;
		}
	}

	public static class CueControlBlockManager
	{
		private const int							MinControlID		= 0;
		private const int							MaxControlID		= int.MaxValue;		// 外部がnegativeで制御できるようにする

		private static List<CueControlBlock>		m_CueControlBlock		= new List<CueControlBlock>();
		private static int							m_IDCount;

		public static void Init()
		{
			m_IDCount = 0;
		}
		/// <summary>
		/// 制御ID作成＆状態の更新
		/// </summary>
		public static int CreateControlID()
		{
			if((++m_IDCount) >= MaxControlID )
			{
				m_IDCount = MinControlID;
			}

			return m_IDCount;
		}

		public static void Add(CueControlBlock ctrlBlk)
		{
			m_CueControlBlock.Add(ctrlBlk);
		}

		public static bool SetState(int id, CueControlBlock.State state, double playCount = 0)
		{
			bool ret = false;

			CueControlBlock ctrlBlk = m_CueControlBlock.Find(x =>x.m_ID == id);
			if(ctrlBlk != null)
			{
				ctrlBlk.m_State = state;
				ctrlBlk.m_PlayCount = playCount;
				ret = true;
			}

			return ret;
		}

		public static bool SetCuePlayParameters(int id, GameObject parentObject, float[] parameters, int currentFileIndex = 0)
		{
			// パラメータのnull Check
			if(parameters == null )
			{
				return false;
			}
			// CueControlBlock を探す
			bool ret = false;

			CueControlBlock ctrlBlk = m_CueControlBlock.Find(x =>x.m_ID == id);
			if(ctrlBlk != null)
			{
				ctrlBlk.m_CurrentFileIndex = currentFileIndex;
				ctrlBlk.m_ParentObject = parentObject;
				ctrlBlk.m_Params[0] = parameters[0];
				ctrlBlk.m_Params[1] = parameters[1];
				ctrlBlk.m_Params[2] = parameters[2];
				ret = true;
			}

			return ret;
		}

		// ParentGameObjectがなくなったCueControlBlockを削除する
		public static void RemoveAllControlBlock()
		{
			m_CueControlBlock.RemoveAll(ctrlBlk => ctrlBlk.m_ParentObject == null);
		}

		public static CueControlBlock GetControlBlock(int id)
		{
			CueControlBlock ctrlBlk = m_CueControlBlock.Find(x =>x.m_ID == id);
			return ctrlBlk;
		}

		public static List<CueControlBlock> GetControlBlocks(string cueName = "", int objInstID = -1)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				// Return all
				return m_CueControlBlock;
			}

			List<CueControlBlock> list = new List<CueControlBlock>();
			foreach ( CueControlBlock ctrlBlk in m_CueControlBlock )
			{
				if ( ctrlBlk.m_Cue.m_Name == cueName )
				{
					// objInstIDが負数(デフォルト)もしくはGameObjectが登録されていない時はフィルタリングしない
					if (( objInstID == -1 ) || (ctrlBlk.m_SourceObject == null))
					{
						list.Add(ctrlBlk);
					}
					else if ( ctrlBlk.m_SourceObject.GetInstanceID() == objInstID )
					{
						// InstanceIDでのフィルタリング
						list.Add(ctrlBlk);
					}
				}
			}
			if(list.Count == 0)
			{
				list = null;
			}

			return list;
		}

		public static List<CueControlBlock> GetControlBlocks(int outputBus)
		{
			if(outputBus < 0)
			{
				return null;
			}

			List<CueControlBlock> list = m_CueControlBlock.FindAll(x =>x.m_Cue.m_OutputBus == outputBus);
			if(list.Count == 0)
			{
				list = null;
			}

			return list;
		}
	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public static class FX
	{
		public static readonly int InvalidID				= -1;

		public enum Type
		{
			None			= -1,
			Reverb			= 0,
			Chorus,
			Echo,
			Distortion,
			EQ,
			Num,
		}

		public class Reverb
		{
			// AudioReverbFilter
			public AudioReverbPreset m_Preset			= AudioReverbPreset.User;
			public float m_DryLevel;
			public float m_Room;
			public float m_RoomHF;
			public float m_RoomLF;
			public float m_RoomRolloff					= 10.0f;
			public float m_DecayTime					= 1.0f;
			public float m_DecayHFRatio					= 0.5f;
			public float m_ReflectionsLevel				= 10000.0f;
			public float m_ReflectionsDelay;
			public float m_ReverbLevel;
			public float m_ReverbDelay					= 0.04f;
			public float m_HFReference					= 5000.0f;
			public float m_LFReference					= 250.0f;
			public float m_Diffusion					= 100.0f;
			public float m_Density						= 100.0f;

			/// <summary>
			/// AudioSourceへの割当
			/// </summary>
			public void SetFilter(GameObject go)
			{
				AudioReverbFilter	filter	= go.GetComponent<AudioReverbFilter>();
				if (filter == null)
				{
					filter = go.AddComponent<AudioReverbFilter>();
				}
				filter.reverbPreset			= m_Preset;
				filter.dryLevel				= m_DryLevel;
				filter.room					= m_Room;
				filter.roomHF				= m_RoomHF;
				filter.roomLF				= m_RoomLF;
				filter.roomRolloff			= m_RoomRolloff;
				filter.decayTime			= m_DecayTime;
				filter.decayHFRatio			= m_DecayHFRatio;
				filter.reflectionsLevel		= m_ReflectionsLevel;
				filter.reflectionsDelay		= m_ReflectionsDelay;
				filter.reverbLevel			= m_ReverbLevel;
				filter.reverbDelay			= m_ReverbDelay;
				filter.hfReference			= m_HFReference;
				filter.lfReference			= m_LFReference;
				filter.diffusion			= m_Diffusion;
				filter.density				= m_Density;
			}
		}

		public class Chorus
		{
			// AudioChorusFilter
			public float m_DryMix;
			public float m_WetMix1;
			public float m_WetMix2;
			public float m_WetMix3;
			public float m_Delay;
			public float m_Rate;
			public float m_Depth;
			public float m_Feedback;

			/// <summary>
			/// AudioSourceへの割当
			/// </summary>
			public void SetFilter(GameObject go)
			{
				AudioChorusFilter	filter			= go.GetComponent<AudioChorusFilter>();
				if (filter == null)
				{
					filter = go.AddComponent<AudioChorusFilter>();
				}
				filter.dryMix			= m_DryMix;
				filter.wetMix1			= m_WetMix1;
				filter.wetMix2			= m_WetMix2;
				filter.wetMix3			= m_WetMix3;
				filter.delay			= m_Delay;
				filter.rate				= m_Rate;
				filter.depth			= m_Depth;
			}
		}

		public class Echo
		{
			// AudioEchoFilter
			public float m_DryMix;
			public float m_WetMix;
			public float m_Delay;
			public float m_DecayRatio;

			/// <summary>
			/// AudioSourceへの割当
			/// </summary>
			public void SetFilter(GameObject go)
			{
				AudioEchoFilter		filter			= go.GetComponent<AudioEchoFilter>();
				if (filter == null)
				{
					filter = go.AddComponent<AudioEchoFilter>();
				}
				filter.dryMix			= m_DryMix;
				filter.wetMix			= m_WetMix;
				filter.delay			= m_Delay;
				filter.decayRatio		= m_DecayRatio;
			}
		}

		public class Distortion
		{
			// AudioDistortionFilter
			public float				m_DistortionLevel;

			/// <summary>
			/// AudioSourceへの割当
			/// </summary>
			public void SetFilter(GameObject go)
			{
				AudioDistortionFilter	filter			= go.GetComponent<AudioDistortionFilter>();
				if (filter == null)
				{
					filter = go.AddComponent<AudioDistortionFilter>();
				}
				filter.distortionLevel	= m_DistortionLevel;
			}
		}

		public class EQ
		{
			public float				m_CutoffFrequency	= 5000.0f;
			public float				m_HPResonaceQ		= -1.0f;
			public float				m_LPResonaceQ		= -1.0f;
			// AudioLowPassFilter or AudioHighPassFilter

			/// <summary>
			/// AudioSourceへの割当
			/// </summary>
			public void SetFilter(GameObject go)
			{
				if(m_LPResonaceQ >= 0.0f)
				{
					// LowPass
					AudioLowPassFilter	filter						= go.GetComponent<AudioLowPassFilter>();
					if (filter == null)
					{
						filter = go.AddComponent<AudioLowPassFilter>();
					}
					filter.cutoffFrequency	= m_CutoffFrequency;
					filter.lowpassResonanceQ = m_LPResonaceQ;
				}
				else if(m_HPResonaceQ >= 0.0f)
				{
					// HiPass
					AudioHighPassFilter	filter						= go.GetComponent<AudioHighPassFilter>();
					if (filter == null)
					{
						filter = go.AddComponent<AudioHighPassFilter>();
					}
					filter.cutoffFrequency	= m_CutoffFrequency;
					filter.highpassResonanceQ = m_HPResonaceQ;
				}
			}
		}
	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public class Loader : MonoBehaviour
	{
		private class AudioData
		{
			public string						m_Path;
			public AudioClip[]					m_AudioClips;
			public bool							m_IsLoaded;
			public int							m_LoadedFileNum;
		}

		private static Loader m_Instance;

		public static Loader Instance
		{
			get
			{
				if ( m_Instance == null )
				{
					GameObject go = GameObject.Find("Loader");
					if ( go == null )
					{
						go = new GameObject("Loader");
					}
					DontDestroyOnLoad(go);
					m_Instance = go.AddComponent<Loader>();
				}
				return m_Instance;
			}
		}

		private Loader()
		{
		}

		/// <summary>
		/// Loads the AssetBundleSetting of an AssetBundle bank file.
		/// </summary>
		public IAssetBundleLoader<AssetBundleSetting>	AssetBundleLoader	{ get; set; }	= new Defaults.AudioAssetBundleLoader<AssetBundleSetting>();

		// user data
		private List<AudioData>			m_AudioDataList			= new List<AudioData>();

		private List<string>			m_FailedResource		= new List<string>();
		private List<string>			m_FailedAssetBundle		= new List<string>();

		private void Awake()
		{
			m_AudioDataList.Clear();
		}

		private void OnDestroy()
		{
			if(m_Instance == this)
			{
				m_Instance = null;
			}
		}

		public AudioClip[] GetLoadedAudioClips(string path)
		{
			const bool						isLoad					= true;
			AudioData						audioData				= m_AudioDataList.Find(x => x.m_Path == path && x.m_IsLoaded == isLoad);
			if ( audioData != null )
			{
				return audioData.m_AudioClips;
			}

			return null;
		}

		public string GetResourceName(string path)
		{
			string		resourceName	= Path.GetFileNameWithoutExtension(path);
			return resourceName;
		}

		private string GetResourcePath(string path)
		{
			string		directory		= Path.GetDirectoryName(path);
			string		resourceName	= GetResourceName(path);
			return directory + "/" + resourceName;
		}

		private AudioData GetAudioData(string path)
		{
			AudioData		audioData		= m_AudioDataList.Find(x => x.m_Path == path);
			return audioData;
		}

		public bool IsFailedResource(string path)
		{
			return m_FailedResource.Contains(path);
		}

		public bool LoadAudioResource(string path)
		{
			if ( IsLoadedAudio(path) )
			{
				return true;
			}

			string			resourcePath	= GetResourcePath(path);
			AudioClip		clip			= (AudioClip)Resources.Load(resourcePath, typeof(AudioClip));
			if ( clip == null )
			{
				m_FailedResource.Add(path);
			}
			else
			{
				m_AudioDataList.Add(new AudioData{m_Path = path, m_AudioClips = new AudioClip[] { clip }, m_IsLoaded = true, m_LoadedFileNum = 1, });
			}

			return true;
		}

		public bool UnloadAudioResource(string path)
		{
			if ( IsLoadedAudio(path) == false )
			{
				return true;
			}

			AudioClip[]		clips	= GetLoadedAudioClips(path);
			foreach(var clip in clips)
			{
				Resources.UnloadAsset(clip);
			}

			if( m_AudioDataList.Remove(GetAudioData(path)) == false)
			{
			}

			m_FailedResource.Remove(path);

			return true;
		}

		public string LoadTextResource(string path)
		{
			TextAsset textData = (TextAsset)Resources.Load(path, typeof(TextAsset));
			if (textData == null)
			{
				return null;
			}
		
			if( textData.text.Length == 0 )
			{
			}

			return textData.text;
		}

		public bool IsLoadedAudio(string path)
		{
			return m_AudioDataList.Exists(x =>x.m_Path == path);
		}

		public bool LoadAudioAssetBundle(string path, int version)
		{
			// すでに該当AssetBundle上にロード済みの場合はtrueを返す
			if ( IsLoadedAudio(path) )
			{
				return true;
			}
			// Load開始
			 StartCoroutine(LoadAssetBundle(path, version));

			return true;
		}

		public bool UnloadAudioAssetBundle(string path)
		{
			// ロードされていない場合はtrueを返す
			if ( IsLoadedAudio(path) == false )
			{
				return true;
			}
			// ★★★注意：このメソッドは必ずUnloadAll()メソッド経由で呼び出して！！！★★★
			UnloadAssetBundle(path);

			return true;
		}

		public bool IsFailedLoadAssetBundle(string path)
		{
			return m_FailedAssetBundle.Contains(path);
		}

		private IEnumerator LoadAssetBundle(string path, int version = -1)
		{
			AssetBundleSetting	assetBundleController	= null;
			// The loader loads the bundle and its first asset as an AssetBundleSetting.
			IEnumerator loading = AssetBundleLoader.Loading(path, 
													new Bellero.Obmelia.Continuation<AssetBundleSetting>()
													{
														OnSucceeded = (result) =>
														{
															assetBundleController = result;
															m_FailedAssetBundle.Remove(path);
														},
														OnFailed = (exception) =>
														{
															if(m_FailedAssetBundle.Contains(path) == false)
															{
																m_FailedAssetBundle.Add(path);
															}
														},
													},
													null);

			// 読み込み完了まで待つ
			while(loading.MoveNext())
			{
				yield return loading.Current;
			}

			if(assetBundleController == null)
			{
				yield break;
			}

			// Load結果格納
			m_AudioDataList.Add(new AudioData{m_Path = path, m_AudioClips = assetBundleController.m_AudioClips, m_IsLoaded = true, m_LoadedFileNum = assetBundleController.m_AudioClips.Length, });
		}

		private bool UnloadAssetBundle(string path)
		{
			// Clipを特別Destroy
			AudioData		audioData		= GetAudioData(path);
			int				removeIndex		= m_AudioDataList.IndexOf(audioData);
			foreach(var  clip in audioData.m_AudioClips)
			{
				UnityEngine.Object.DestroyImmediate (clip, true);
			}
			m_AudioDataList.RemoveAt(removeIndex);

			m_FailedAssetBundle.Remove(path);
			return Bellero.Takamagahara.assetBundles.Unload(path);

		}

		private static string GetPlatformBundlePath()
		{
			StringBuilder			sb				= new StringBuilder();
			sb.Length = 0;
			sb.Append(Application.streamingAssetsPath);
			sb.Append("/");
			sb.Insert(0, "file://");
			sb.Append("a/");
			return sb.ToString();
		}

	}
}
}

namespace BRASALIO
{
namespace Sound
{
	public class Manager : MonoBehaviour
	{
		public enum FadeTimeType
		{
			None		= 0,
			Short,
			Middle,
			Long,
			Num,
		}
		private const FadeTimeType		DefaultBGMFadeOutTimeType	= FadeTimeType.Short;
		protected Engine				m_Engine;
		public string					ParameterFolder				= "Sound/Parameters/";

		public enum Channel
		{
			L		= 0,
			R,
			Num,
		};

		private float[]					FadeTime					= new float[4]{
			0f, 0.5f, 1f, 1.5f
		};
        /// <summary>
        /// 汎用決定ボタン音
        /// </summary>
		public static readonly string	DefaultButtonSE				= "SE_Cmn_Button_Default";

		protected void Awake()
		{
			m_Engine = Engine.Instance;
			m_Engine.Initialize(ParameterFolder, 8);
		}

		public virtual int PlayBGM(string cueName, float volume = 1.0f, float pitch = 1.0f)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}
			int	ctrlID	= Play(cueName, null, volume, pitch, 0.0f, Engine.BypassFXType.UseCueParameter, Engine.PositionType.UseCueParameter, null);
			m_Engine.SetCueBypassEffect(cueName, true);
			return ctrlID;
		}

		/// <summary>
		/// Plays a BGM cue; isForceStopBGM stops every BGM at once first, and isBypassFX sets the
		/// cue's effect bypass (the three-argument form always bypasses).
		/// </summary>
		public virtual int PlayBGM(string cueName, float volume, float pitch, bool isForceStopBGM, bool isBypassFX)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}
			if(isForceStopBGM)
			{
				StopBGM(string.Empty, FadeTimeType.None);
			}
			int	ctrlID	= Play(cueName, null, volume, pitch, 0.0f, Engine.BypassFXType.UseCueParameter, Engine.PositionType.UseCueParameter, null);
			m_Engine.SetCueBypassEffect(cueName, isBypassFX);
			return ctrlID;
		}

		/// <summary>
		/// Length in seconds of the first clip of a cue (a suffixed name, as PlayCue takes it,
		/// names its clip by the suffix); 0 when the cue or its clip is not loaded.
		/// </summary>
		public virtual float GetCueLength(string cueName)
		{
			string suffix = string.Empty;
			int suffixAt = cueName.IndexOf(Constant.SUFFIX);
			if(suffixAt >= 0)
			{
				suffix = cueName.Substring(suffixAt + Constant.SUFFIX.Length);
				cueName = cueName.Substring(0, suffixAt + Constant.SUFFIX.Length);
			}
			for(int i = 0; i < m_Engine.GetCueNum(); ++i)
			{
				Cue cue = m_Engine.GetCue(i);
				if(cue != null && cue.m_Name == cueName && cue.m_AssetNum > 0)
				{
					AudioClip clip = Data.Instance.GetAudioClip(cue.m_AssetNames[0] + suffix);
					return clip == null ? 0f : clip.length;
				}
			}
			return 0f;
		}

		public virtual void StopBGM(string cueName = "", FadeTimeType fadeTime = FadeTimeType.Short)
		{
			StopBGM(cueName, FadeTime[(int)fadeTime]);
		}

		public virtual void StopBGM(string cueName, float fadeTime)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				// BGMカテゴリを落とすと連動している"BGM"Busも変更されるので、かならずほかのカテゴリーを使っているキューを落とすこと。
				m_Engine.StopCategory(Bus.Category.BGM, fadeTime);
			}
			else
			{
				Stop(cueName, fadeTime);
			}
		}

		public virtual void SetBGMFilter(bool isBypassFX, float volume = 1.0f, float fadeTime = 0.0f)
		{
			m_Engine.SetBusBypassEffect(m_Engine.GetBusNo("BGM"), isBypassFX );
			m_Engine.SetBusVolume(m_Engine.GetBusNo("BGM"), m_Engine.GetBus(m_Engine.GetBusNo("BGM")).m_Volume * volume, fadeTime);
		}

		public virtual int PlaySE(string cueName, GameObject parentObj = null, float fadeInTime = 0f, float pitch = 1.0f)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}
			return Play(cueName, parentObj, 1.0f, pitch, 0.0f, Engine.BypassFXType.UseCueParameter, Engine.PositionType.UseCueParameter, null, fadeInTime);
		}

		/// <summary>PlaySE with the cue's volume scaled by volume.</summary>
		public virtual int PlaySE(string cueName, GameObject parentObj, float volume, float pitch, float fadeInTime)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}
			return Play(cueName, parentObj, volume, pitch, 0.0f, Engine.BypassFXType.UseCueParameter, Engine.PositionType.UseCueParameter, null, fadeInTime);
		}

		public virtual void StopSE(string cueName = "", FadeTimeType fadeTime = FadeTimeType.None)
		{
			StopSE(cueName, FadeTime[(int)fadeTime]);
		}

		public virtual void StopSE(string cueName, float fadeTime)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				// SEカテゴリを落とすと連動している"SE"Busも変更されるので、かならずほかのカテゴリーを使っているキューを落とすこと。
				m_Engine.StopCategory(Bus.Category.SE, fadeTime);
			}
			else
			{
				Stop(cueName, fadeTime);
			}
		}

		public virtual int PlayVoice(string cueName, GameObject parentObj = null, bool isForceBypassFX = false, bool isForce3D = false, bool isForceDuckingOff = false)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}
			Engine.PositionType		prg2D3D		= Engine.PositionType.UseCueParameter;
			if(isForce3D == true)
			{
				prg2D3D = Engine.PositionType.Force3D;
				if(parentObj == null)
				{
				}
			}
			Cue.Ducking		prgDucking	= null;
			if(isForceDuckingOff == true)
			{
				prgDucking = new Cue.Ducking()
				{
					m_TargetBus			= -1,
				};
			}
			int	ctrlID	= Play(cueName, parentObj, 1.0f, 1.0f, 0.0f, Engine.BypassFXType.UseCueParameter, prg2D3D, prgDucking);
			if(isForceBypassFX == true)
			{
				m_Engine.SetCueBypassEffect(cueName, true);
			}
			return ctrlID;
		}

		/// <summary>
		/// PlayVoice by behaviour switches: any switch but OFF as bypassFX bypasses the effects,
		/// and Local as positionType plays the voice in 3D on parentObj.
		/// </summary>
		public virtual int PlayVoice(string cueName, GameObject parentObj, Constant.BehaviorSwitch bypassFX, Constant.BehaviorSwitch positionType, bool isForceDuckingOff)
		{
			return PlayVoice(cueName, parentObj, bypassFX != Constant.BehaviorSwitch.OFF, positionType == Constant.BehaviorSwitch.Local, isForceDuckingOff);
		}

		public virtual void StopVoice(string cueName = "", FadeTimeType fadeTime = FadeTimeType.None)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				// Voiceカテゴリを落とすと連動している"Voice"Busも変更されるので、かならずほかのカテゴリーを使っているキューを落とすこと。
				m_Engine.StopCategory(Bus.Category.Voice, FadeTime[(int)fadeTime]);
			}
			else
			{
				Stop(cueName, fadeTime);
			}
		}

		public int Play(string cueName, GameObject parentObj = null, float volMulti = 1.0f, float pitchMulti = 1.0f, float panMulti = 0.0f, Engine.BypassFXType prgBypassFX = Engine.BypassFXType.UseCueParameter, Engine.PositionType prg2D3D = Engine.PositionType.UseCueParameter, Cue.Ducking prgDucking = null, float fadeInTime = 0f)
		{
			if(string.IsNullOrEmpty(cueName))
			{
				return Constant.InvalidControlID;
			}

			// [MEMO]ここでBypassFXMultを全体の設定に置き換えない
			// PlayerStartはengine内でなければダメ(Playerとのひも付けが出来ないので)
			if ( prgDucking != null )
			{
			}

			return m_Engine.PlayCue(cueName, parentObj, volMulti, pitchMulti, panMulti, prgBypassFX, prg2D3D, prgDucking, fadeInTime);
		}

		public void Stop(string cueName, FadeTimeType fadeTime = FadeTimeType.None)
		{
			Stop(cueName, FadeTime[(int)fadeTime]);
		}

		public void Stop(int ctrlID, FadeTimeType fadeTime = FadeTimeType.None)
		{
			Stop(ctrlID, FadeTime[(int)fadeTime]);
		}

		public void StopAll(FadeTimeType fadeTime = FadeTimeType.None)
		{
			StopAll(FadeTime[(int)fadeTime]);
		}

		public void Stop(string cueName, float fadeTime)
		{
			m_Engine.StopCue(cueName, fadeTime);
		}

		public void Stop(int ctrlID, float fadeTime)
		{
			m_Engine.StopCue(ctrlID, fadeTime);
		}

		public void StopAll(float fadeTime)
		{
			m_Engine.StopAll(fadeTime);
		}

		public virtual void Pause()
		{
			m_Engine.PauseAll();
		}

		public virtual void Resume()
		{
			m_Engine.ResumeAll();
		}

		public virtual void MuteVoice()
		{
			m_Engine.SetBusMute(Bus.Category.Voice, true);
		}
		public virtual void UnmuteVoice()
		{
			m_Engine.SetBusMute(Bus.Category.Voice, false);
		}

		public virtual void MuteSE()
		{
			m_Engine.SetBusMute(Bus.Category.SE, true);
		}
		public virtual void UnmuteSE()
		{
			m_Engine.SetBusMute(Bus.Category.SE, false);
		}

		public virtual void MuteBGM()
		{
			m_Engine.SetBusMute(Bus.Category.BGM, true);
		}
		public virtual void UnmuteBGM()
		{
			m_Engine.SetBusMute(Bus.Category.BGM, false);
		}

		public virtual void SetBGMVolume(float volume)
		{
			m_Engine.SetCategoryVolume(Bus.Category.BGM, volume);
		}
		public virtual void SetSEVolume(float volume)
		{
			m_Engine.SetCategoryVolume(Bus.Category.SE, volume);
		}
		public virtual void SetVoiceVolume(float volume)
		{
			m_Engine.SetCategoryVolume(Bus.Category.Voice, volume);
		}
		public virtual float GetSEVolume()
		{
			return m_Engine.GetCategoryVolume(Bus.Category.SE);
		}
		public virtual float GetVoiceVolume()
		{
			return m_Engine.GetCategoryVolume(Bus.Category.Voice);
		}

		public virtual void SetBusVolume(string busName, float volume, float fadeTime = 0.0f)
		{
			m_Engine.SetBusVolume(m_Engine.GetBusNo(busName), volume, fadeTime);
		}

		public virtual float GetOutputVolume(int ctrlID, Channel channel = Channel.L)
		{
			if(ctrlID == Constant.InvalidControlID)
			{
				return 0f;
			}
		
			return m_Engine.GetRMSValue(ctrlID, (int)channel);
		}

		public virtual bool IsPlayingCue(int ctrlID)
		{
			return m_Engine.IsPlayingCue(ctrlID);
		}
		
		public virtual string Load(string[] assetBundles, int[] versions = null)
		{
			if(versions == null)
			{
				versions = new int[assetBundles.Length];
				for (int i = 0; i < assetBundles.Length; ++i)
				{
					versions[i] = -1;
				}
			}

			return m_Engine.LoadAssetBundles(assetBundles, versions);
		}

		public virtual bool Load(string bankName, bool enableCache = true)
		{
			return m_Engine.LoadBank(bankName, enableCache);
		}

		public virtual bool Unload(string bankName)
		{
			return m_Engine.UnloadBank(bankName);
		}

		public virtual bool IsLoaded(string bankName)
		{
			return m_Engine.IsLoadedBank(bankName);
		}
		public virtual bool IsLoadedAudioClip(string clipName)
		{
			return Data.Instance.GetAudioClip(clipName) != null;
		}
		public virtual bool IsLoadedFile(string path)
		{
			return Loader.Instance.IsLoadedAudio(path);
		}
		public virtual bool IsLoadError(string bankName)
		{
			return m_Engine.GetBankState(bankName) == Data.BankLoadInfo.State.Error ? true : false;
		}

		public virtual float GetLoadProgress(string bankName, bool isDebug = false)
		{
			return (float)GetLoadedFileNum(bankName) / (float)GetFileNum(bankName);
		}

		public int GetFileNum(string bankName)
		{
			return m_Engine.GetBankFileNum(bankName);
		}
		public int GetLoadedFileNum(string bankName)
		{
			return m_Engine.GetLoadedBankFileNum(bankName);
		}

	}
}
}
