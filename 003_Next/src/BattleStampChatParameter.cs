namespace Next
{
	/// <summary>A stamp bubble of the battle chat: who sent which stamp, shown for Time seconds at DrawDepth.</summary>
	public class BattleStampChatParameter : InstantViewParameterBase
	{
		public BattleStampChatParameter(float time, string senderName, long stampId, long userId, int drawDepth)
		{
			Time = time;
			SenderName = senderName;
			StampId = stampId;
			UserId = userId;
			DrawDepth = drawDepth;
		}

		public string SenderName { get; private set; }

		public long StampId { get; private set; }

		public long UserId { get; private set; }

		public int DrawDepth { get; private set; }
	}
}
