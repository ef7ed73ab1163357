using System.Collections.Generic;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Helpers of the chat stamps: the favourite stamps the stamp pages show, and the id a stamp is
	/// sent and drawn by.
	/// </summary>
	public static class ChatUtility
	{
		/// <summary>
		/// The constant property that lists the favourite stamps: their ids, comma-separated, in page
		/// order.
		/// </summary>
		public const string FavorStampIdListName = "CHAT_STAMP_FAVOR_ID_LIST";

		/// <summary>Pages of the stamp list: the favourites, StampMaxCountInOnePage a page.</summary>
		public static int MaxCategoryCount
		{
			get { return Mathf.CeilToInt((float)StampButtonPageEntry.StampFavoriteMaxCount / StampButtonPageEntry.StampMaxCountInOnePage); }
		}

		/// <summary>
		/// The master stamps the favourite constant names, in its order; ids the master lacks are left
		/// out, and without the constant there are none.
		/// </summary>
		public static List<ParsedChatStamp> GetFavorStampList(List<ParsedChatStamp> stampList, List<ParsedConstantProperty> constantPropertyList)
		{
			var favorStampList = new List<ParsedChatStamp>();
			var property = constantPropertyList.Find(x => x.Name == FavorStampIdListName);
			if (property == null)
			{
				return favorStampList;
			}
			foreach (var id in property.Value.Split(','))
			{
				var stamp = stampList.Find(x => x.Id == ModelsUtil.ModelsHelper.ToInt64(id.Trim()));
				if (stamp != null)
				{
					favorStampList.Add(stamp);
				}
			}
			return favorStampList;
		}

		/// <summary>
		/// The id a stamp goes by in the chat: its image file id, which the receivers draw it by
		/// (BattleStampChatEntry).
		/// </summary>
		public static long GetStampId(ParsedChatStamp stamp)
		{
			return ModelsUtil.ModelsHelper.ToInt64(stamp.ImageId);
		}
	}
}
