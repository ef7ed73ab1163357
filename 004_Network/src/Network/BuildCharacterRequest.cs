/*
 * Builds the body of the character build post (the form id, one table per material item, the gold
 * string and the session id) and passes the request to the cipher sender.
 */
using System.Collections.Generic;
using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The build character request: posts /character/build with the fields below and the session id.
	/// </summary>
	public class BuildCharacterRequest : ContainerHttpRequest
	{
		public BuildCharacterRequest(string userCharacterFormId, List<UseMaterialItem> itemList, string useGold) : base(GameConfig.Game_Server_Url + "/character/build")
		{
			Body["user_character_form_id"] = userCharacterFormId;
			var itemListTable = new List<Dictionary<string, object>>();
			// Items keep their list order; an empty itemList posts an empty list, and a null one
			// throws here before anything is sent.
			foreach (UseMaterialItem item in itemList)
			{
				itemListTable.Add(item.createTable());
			}
			Body["item_list"] = itemListTable;
			Body["use_gold"] = useGold;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string userCharacterFormId, List<UseMaterialItem> itemList, string useGold, RequestOption[] options)
		{
			CipherHttpRequest.send(new BuildCharacterRequest(userCharacterFormId, itemList, useGold), target, options);
		}
	}
}
