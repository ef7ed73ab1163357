/*
 * Adds up the remaining hit points of the given units, skipping null units, units without a status
 * and any unit at zero or below.
 */
using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// パーティの合計ステータス
	/// </summary>
	public static class PartyStatusCalculator
	{
		/// <summary>残り耐久の合計(0未満は0)</summary>
		public static int GetHp(List<CharacterCtrl> units)
		{
			int hp = 0;
			foreach (var unit in units)
			{
				if (unit != null && unit.Status != null && 0 < unit.Status.HP.Value)
				{
					hp += unit.Status.HP.Value;
				}
			}
			return hp;
		}
	}
}
