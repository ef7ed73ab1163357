/*
 * Plain data for one sound cue: which assets it plays and how, its output bus, 3D distance
 * settings, looping, stopping, delay, priority and limit, randomised volume, pitch and pan, and
 * ducking of another bus.
 */
using System;

namespace BRASALIO.Sound
{
	public class Cue
	{
		/// <summary>
		/// None is -1, so the first real mode, Random, is 0, and Num equals the count of real
		/// modes; RolloffMode and StopMode follow the same pattern.
		/// </summary>
		public enum PlayMode
		{
			None = -1,
			Random,
			Shuffle,
			Layer,
			BGM,
			Continuous,
			Num
		}

		public enum RolloffMode
		{
			None = -1,
			Log,
			Liner,
			Custom,
			Num
		}

		public enum StopMode
		{
			None = -1,
			LoopEnd,
			Num
		}

		public enum PlayType
		{
			Stop,
			NotPlay,
			BGM,
			BGM_CrossFade,
			Num
		}

		/// <summary>
		/// Index of the played volume, pitch and pan in a control block's parameters.
		/// </summary>
		public enum RandomParamType
		{
			Volume,
			Pitch,
			Pan,
			Num
		}

		public class Rand
		{
			public float m_Value;

			public float m_Range;
		}

		public class Ducking
		{
			public int m_TargetBus;

			public float m_TargetVolume;

			public float m_FadeInTime;

			public float m_FadeOutTime;
		}

		public static readonly string DummyAsset = "_dummy_";

		public static readonly int MaxAsset = 8;

		public string m_Name;

		public byte m_AssetNum;

		/// <summary>
		/// Always allocated with MaxAsset slots (8), whatever m_AssetNum holds.
		/// </summary>
		public string[] m_AssetNames = new string[Cue.MaxAsset];

		public Cue.PlayMode m_PlayMode;

		public byte m_OutputBus;

		public bool m_BypassFX;

		public bool m_Is3DSound;

		public Cue.RolloffMode m_RolloffMode;

		public float m_MinDistance;

		public float m_MaxDistance;

		/// <summary>
		/// A signed byte, so it ranges from -128 to 127.
		/// </summary>
		public sbyte m_LoopNum;

		public Cue.StopMode m_StopMode;

		public float m_Delay;

		public byte m_Priority;

		public bool m_Pause;

		public byte m_Limit;

		public Cue.PlayType m_PlayType;

		public bool m_UseObjectInstanceID;

		public Cue.Rand m_Volume;

		public Cue.Rand m_Pitch;

		public Cue.Rand m_Pan;

		public Cue.Ducking m_Ducking;

		public bool m_IsUpdatePosition;
	}
}
