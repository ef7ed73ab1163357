/*
 * On success, parses the character_form list, passes it to OptionallySetCharacterFormList on the
 * shared user data, then invokes the completion callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class GetCharacterResponse : ResponseBase
	{
		public GetCharacterResponse(){}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData.
            	OptionallySetCharacterFormList (
					ModelUserMethods.ParseToCharacterFormList ("character_form", response));

			// 成功のコールバックを実行
			complete();
		}
	}
}
