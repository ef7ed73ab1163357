namespace Next
{
	/// <summary>
	/// A one-tap chat bubble of the battle chat: the message, who sent it with which symbol, shown
	/// for Time seconds at DrawDepth.
	/// </summary>
	public class BattleOneTapChatParameter : InstantViewParameterBase
	{
		public BattleOneTapChatParameter(float time, string message, string senderName, int symbol, long userId, int drawDepth)
		{
			Time = time;
			Message = message;
			SenderName = senderName;
			Symbol = symbol;
			UserId = userId;
			DrawDepth = drawDepth;
		}

		public string Message { get; private set; }

		public string SenderName { get; private set; }

		public int Symbol { get; private set; }

		public long UserId { get; private set; }

		public int DrawDepth { get; private set; }
	}
}
