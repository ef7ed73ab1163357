using UnityEngine;

namespace Next
{
	/// <summary>
	/// The party of a single battle: besides the party it holds the assistant (a friend's unit the
	/// player can call in).
	/// </summary>
	public class SingleBattleParty : BattleParty
	{
		private readonly BattleAssistantEntry assistantEntry = new BattleAssistantEntry();

		public new static SingleBattleParty Instance
		{
			get { return BattleParty.Instance as SingleBattleParty; }
		}

		public BattleAssistantEntry AssistantEntry
		{
			get { return assistantEntry; }
		}

		/// <summary>The assistant's unit; null when the player brought none.</summary>
		public PlayerCtrl AssistantUnit
		{
			get { return assistantEntry.Unit; }
			set { assistantEntry.Unit = value; }
		}

		protected void Update()
		{
			assistantEntry.Update(Time.deltaTime);
		}
	}
}
