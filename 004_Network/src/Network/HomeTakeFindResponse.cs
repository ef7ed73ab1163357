/*
 * Applies a town find pickup. The town find list goes to the extra user data, while the reply's
 * character forms, gold, items and gifts are applied to the user data in one chained call. The
 * truncation and gift box notices are kept on the response with their flags for the caller to
 * show.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using UnityEngine;

namespace Network
{
	public class HomeTakeFindResponse : ResponseBase
	{
		public HomeTakeFindResponse() { }

		public long TruncationFlg { get; private set; }

		public List<Model.Truncation> TruncationList { get; private set; }

		public long SendGiftBoxFlg { get; private set; }

		public List<Model.GiftBox> SendGiftBoxList { get; private set; }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			gv.Instance.ExtraUserData.OptionallySetTownFindList(Utils.ModelUserMethods.ParseToList<Model.TownFind>("town_find", response, d => Model.TownFind.createTownFind(d)));
			// The chain applies forms, gold, items and gifts in that order; gold is set as a plain
			// value while the other three go through merge calls.
			gv.Instance.UserData
				.MergeCharacterFormByMove(Utils.ModelUserMethods.ParseToCharacterFormList("character_form", response))
				.SetGold(ModelsHelper.OptionallyGetValue<long>(response, "gold", 0L, true))
				.MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item", response))
				.MergeGiftByMove(Utils.ModelUserMethods.ParseToGiftList("gift", response));
            //昨日のどうぶつ(お掃除)
            TruncationFlg = ModelsHelper.OptionallyGetValue<long>(response, "truncation_flg", 0L, true);
            TruncationList = Utils.ModelUserMethods.ParseToList<Model.Truncation>("truncation_list", response, (d1) => { return Model.Truncation.createTruncation(d1); });
            //お知らせ(GiftBox)
            SendGiftBoxFlg = ModelsHelper.OptionallyGetValue<long>(response, "gift_box_flg", 0L, true);
            SendGiftBoxList = Utils.ModelUserMethods.ParseToList<Model.GiftBox>("gift_box_list", response, (d1) => { return Model.GiftBox.createGiftBox(d1); });
            complete();
		}
		#endregion
	}
}
