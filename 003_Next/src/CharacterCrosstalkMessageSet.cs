namespace Next
{
	/// <summary>
	/// One line of the battle cross-talk: what talkCharacterId says (crosstalk) and when
	/// (condition: at the timing, answering TriggerCharacterId, 0 for an opening line).
	/// </summary>
	public class CharacterCrosstalkMessageSet
	{
		public class Crosstalk
		{
			public string MessageId;
			public long Priority;
			/// <summary>The chance from 0 to 1 that the line is said.</summary>
			public float Weight = 1f;
			public string VoiceId;
		}

		public class Condition
		{
			public Constant.CrossTalkTiming Timing;
			public long TriggerCharacterId;
			/// <summary>Seconds before the balloon shows.</summary>
			public float DelayTime;
		}

		public long talkCharacterId;
		public Crosstalk crosstalk;
		public Condition condition;
	}

	public static class CharacterInitializeEvent
	{
		/// <summary>
		/// The character id the player's model speaks as: the main player voice sets 100010000 and
		/// 100020000 (CharacterVoicePlayer) are those of characters 10001 and 10002, one a base type.
		/// </summary>
		public static long GetPlayerCharacterVoiceId(Constant.BaseModelType baseType)
		{
			return 10001 + (int)baseType;
		}
	}
}
