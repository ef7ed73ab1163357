using System.Collections.Generic;
using System.Linq;
using Bellero;
using Model.Master;
using Network;
using RealtimeCommunication.Chat;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Sends a line to the town chat under the player's name and look (base type, and the job of
	/// the player's character form); an arena battle record can ride along for the readers to
	/// replay.
	/// </summary>
	public static class ChatSend
	{
		public static void SendChatMessage(MonoBehaviour owner, string message, long? stampId, long arenaSeasonId, long arenaHistoryId)
		{
			var user = UniqueComponent<gv>.Instance.UserData;
			var model = user.PlayerModelList.FirstOrDefault();
			long baseType = model != null ? model.BaseType : 0;
			long characterFormId = model != null ? model.CharacterFormId : 0;
			Promisify.Fetch<ParsedCharacterForm>(onGot => RequestHelper.GetParsedCharacterFormListVer2(new RequestHelper.Listeners.CharacterForm(onGot), new List<long> { characterFormId }))
				.Then(forms =>
				{
					if (owner == null)
					{
						return;
					}
					long jobId = forms.Count > 0 ? forms[0].JobId : 0;
					ChatClient.Methods.SendInTownChat(user.Name, user.FriendId, baseType, jobId, message, stampId, arenaSeasonId, arenaHistoryId);
				});
		}
	}
}
