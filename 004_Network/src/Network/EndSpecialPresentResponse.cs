using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// Merges the characters whose affection (friendly exp) the present changed into the user
	/// data, and takes the user's item list as the reply gives it.
	/// </summary>
	public class EndSpecialPresentResponse : ResponseBase
	{
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData
				.MergeCharacter(ModelUserMethods.ParseToCharacterList("character", response));
			if (response.ContainsKey("item"))
			{
				UniqueComponent<gv>.Instance.UserData.ItemList = ModelUserMethods.ParseToItemList("item", response);
			}
			complete();
		}
	}
}
