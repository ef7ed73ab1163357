/*
 * Merges the order lists of all categories, treating a null list as none, and sorts them unless no
 * order is a non-room.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Next.Quest.Data
{
	public static class QuestCategoryExtentionMethods
	{
		public static IEnumerable<QuestOrderData> GetSortedOrderList(this List<QuestCategoryData> Self)
		{
			var orders = new List<QuestOrderData>();
			if (Self != null)
			{
				Self.ForEach(x => orders.AddRange(x.OrderList));
			}
			if (orders.Where(x => !x.IsRoom()).Count() == 0)
			{
				return orders;
			}

			// Unlocked key orders come first, then those with new parts, then higher OrderNo, then
			// higher Id.
			return orders.OrderByDescending(x => x.IsKey() && !x.IsLocked()).ThenByDescending(x => x.IsExistNewPart())
								.ThenByDescending(x => x.Quest.OrderNo).ThenByDescending(x => x.Quest.Id);
		}
	}
}
