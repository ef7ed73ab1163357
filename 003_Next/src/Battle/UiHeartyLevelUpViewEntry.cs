using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>The affection (hearty) experience of the party's characters after the battle, one row a character.</summary>
	public class UiHeartyLevelUpViewEntry : MonoBehaviour
	{
		private readonly List<UILabel> rows = new List<UILabel>();

		public void InitializeHeartyLevelUpView(long id, long characterId, long friendlyExp, int index)
		{
			while (rows.Count <= index)
			{
				var row = new GameObject("Row" + rows.Count).AddComponent<UILabel>();
				row.transform.SetParent(transform, false);
				rows.Add(row);
			}
			rows[index].text = friendlyExp.ToString();
		}
	}
}
