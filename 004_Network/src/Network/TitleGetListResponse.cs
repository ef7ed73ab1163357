/*
 * Parses the "title_list" entry into UserTitleList for the caller, then clears IsNewTitle on the
 * gv instance before calling complete.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class TitleGetListResponse: ResponseBase
	{
		public List<Model.UserTitle> UserTitleList = default(List<Model.UserTitle>);

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UserTitleList = Utils.ModelUserMethods.ParseToList("title_list", response, Param => Model.UserTitle.createUserTitle(Param));
			UniqueComponent<global::gv>.Instance.IsNewTitle = false;
			
			complete();
		}
	}
}
