/*
 * Reads the numeric "result" of a free-battle end reply into Result, with 0 passed as the default,
 * then calls complete.
 */
using System.Collections.Generic;
using Model;
using Utils;

namespace Network
{
	public class FreeBattleEndBattleResponse : ResponseBase
	{
		public long Result;

        public FreeBattleEndBattleResponse()
        {
        }

		public override void success(Network.HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> param)
		{
			Result = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(param, "result", 0L, true);
			complete();
		}
	}
}
