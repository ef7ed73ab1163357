using System;

namespace Next
{
	/// <summary>
	/// Readies character status values that come from the player's look.
	/// </summary>
	public static class CharacterStatusInitializer
	{
		/// <summary>The voice set of the main player of each base type (Man, Woman), as CharacterVoicePlayer knows them.</summary>
		private static readonly long[] PlayerVoiceSetIds = { 100010000, 100020000 };

		public static void LoadPlayerCharacterVoiceSetId(Constant.BaseModelType baseType, Action<long> onLoaded)
		{
			onLoaded(PlayerVoiceSetIds[baseType == Constant.BaseModelType.Woman ? 1 : 0]);
		}
	}
}
