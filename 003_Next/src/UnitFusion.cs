namespace Next
{
	/// <summary>The unit fusion screen's data types.</summary>
	public class UnitFusion : UnitFusionBase
	{
		/// <summary>Where a unit stands in the parties: the party and the slot in it.</summary>
		public class PartyNumberInfo
		{
			public int partyNumber;
			public int partyIndexNumber;

			public PartyNumberInfo(int partyNumber, int partyIndexNumber)
			{
				this.partyNumber = partyNumber;
				this.partyIndexNumber = partyIndexNumber;
			}
		}

		/// <summary>A unit of the fusion lists.</summary>
		public class UnitInfo : UnitData
		{
		}
	}
}
