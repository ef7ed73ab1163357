namespace BRASALIO.Sound
{
	public static class Constant
	{
		public const float DefaultVolume = 1f;

		public const float DefaultPitch = 1f;

		public const float DefaultPan = 0f;

		/// <summary>
		/// Unlike the readonly fields, a const is compiled into calling code, so changing it needs
		/// those callers rebuilt.
		/// </summary>
		public const int DisableCache = -1;

		public static readonly float MinVolume = 0f;

		public static readonly float MaxVolume = 1f;

		/// <summary>
		/// Pitch runs from 0.25 to 3, with 1 as the default.
		/// </summary>
		public static readonly float MinPitch = 0.25f;

		public static readonly float MaxPitch = 3f;

		/// <summary>
		/// Pan runs from -1 to 1, with 0 as the default.
		/// </summary>
		public static readonly float MinPan = -1f;

		public static readonly float MaxPan = 1f;

		public static readonly int InvalidControlID = -1;

		public static readonly string SUFFIX = "[SUFFIX]";

		/// <summary>
		/// How a voice plays (Manager.PlayVoice): OFF is the plain default; World and Local place
		/// it in the world or on the given object (3D); BlockRequest, BlockPlayed and EndPlay
		/// switch the effect bypass on.
		/// </summary>
		public enum BehaviorSwitch
		{
			OFF = 0,
			BlockRequest,
			BlockPlayed,
			EndPlay,
			World,
			Local,
		}
	}
}
