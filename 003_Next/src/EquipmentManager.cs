using UnityEngine;

namespace Next
{
	/// <summary>The equipment screen of one unit (the unit's top screen); its recommend button is shown to the tutorial.</summary>
	public class EquipmentManager : ConfirmManager
	{
		public UIButton btnRecommend;
	}
}
