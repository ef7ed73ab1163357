namespace RealtimeCommunication.Battle
{
	public class AddContributedPointArgument
	{
		/// <summary>
		/// The user and the contribution points that user earned.
		/// </summary>
		public BattleAddContributedPoint AddContributedPoint;

		/// <summary>
		/// Internal, so only this assembly creates it; AddContributedPoint starts null.
		/// </summary>
		internal AddContributedPointArgument()
		{
		}
	}
}
