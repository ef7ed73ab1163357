/*
 * Holds the loot gathered during a battle as a Unity component: a list of enemy drops plus gold,
 * experience and event point totals, each exposed through a read/write property. Clear empties the
 * list and zeroes gold and experience so the object can be reused.
 */
#region

using System.Collections.Generic;

using UnityEngine;

#endregion

namespace Next
{
	public class BattleDroppedItemCollection : MonoBehaviour
	{
		#region Properties
		List<BattleDataEnemyDrop> items = new List<BattleDataEnemyDrop>();
		public List<BattleDataEnemyDrop> Items
		{
			get
			{
				return this.items;
			}
			set
			{
				this.items = value;
			}
		}
		int gold;
		public int Gold
		{
			get
			{
				return this.gold;
			}
			set
			{
				this.gold = value;
			}
		}
		int experience;
		public int Experience
		{
			get
			{
				return this.experience;
			}
			set
			{
				this.experience = value;
			}
		}
		int eventPoint;
		public int EventPoint
		{
			get
			{
				return this.eventPoint;
			}
			set
			{
				this.eventPoint = value;
			}
		}
		#endregion

		#region Methods

		public void Clear()
		{
			this.items.Clear();
			this.gold = 0;
			this.experience = 0;
		}
		#endregion
	}
}
