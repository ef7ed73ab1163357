namespace RealtimeCommunication.Battle
{
	public class AddDataDrainGaugeArgument
	{
		/// <summary>
		/// The user and the gauge amount that user added.
		/// </summary>
		public BattleAddDataDrainGauge AddDataDrainGauge;

		/// <summary>
		/// Internal, so only this assembly creates it; AddDataDrainGauge starts null.
		/// </summary>
		internal AddDataDrainGaugeArgument()
		{
		}
	}
}
