/*
 * Applies the character_form list of a keep reply to the user data. Success merges it in, while on
 * error the reply's list goes through the optional setter instead, so a failed request still
 * applies whatever forms its reply carries.
 */
using System.Collections.Generic;
using Utils;
using ModelsUtil;

namespace Network
{
	public class KeepCharacterResponse : ResponseBase
	{
		public KeepCharacterResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			gv.Instance.UserData.MergeCharacterFormByMove(Utils.ModelUserMethods.ParseToCharacterFormList("character_form", response));
			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			gv.Instance.UserData.OptionallySetCharacterFormList(Utils.ModelUserMethods.ParseToCharacterFormList("character_form", response));
			complete();
		}
		#endregion
	}
}
