namespace Next
{
	/// <summary>
	/// A balloon text of the battle's navigation characters: shown for Time seconds with the
	/// illustration of CharacterId (ImageIconId, set by CharacterBalloonTextCreator).
	/// </summary>
	public class BalloonTextParameter : InstantViewParameterBase
	{
		public BalloonTextParameter(float time, long characterId, string text, int groupId, long priority)
		{
			Time = time;
			CharacterId = characterId;
			Text = text;
			GroupId = groupId;
			Priority = priority;
		}

		public long CharacterId { get; private set; }

		public string ImageIconId { get; set; }

		public string Text { get; private set; }

		public int GroupId { get; private set; }

		public long Priority { get; private set; }
	}

	/// <summary>Draws one balloon text on its CharacterBalloonEntry; balloons wait for the one before.</summary>
	public class BalloonTextDrawer : InstantBattleViewCreator<CharacterBalloonTextCreator, BalloonTextParameter>.InstantViewBase
	{
		public override void Initialize(BalloonTextParameter Param)
		{
			base.Initialize(Param);
			var entry = GetComponent<CharacterBalloonEntry>();
			if (entry != null)
			{
				entry.Initialize(Param);
			}
		}

		public override bool IsDefaultGroup()
		{
			return false;
		}
	}
}
