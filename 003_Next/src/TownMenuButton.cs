/*
 * Holds click handlers for the town UI. Two switch the town mode through CommandReceive and two
 * show or hide the chat log for the current room. The rest open other scenes by name or the
 * information top screen.
 */
using UnityEngine;
using Bellero.Yatagarasu;
using RealtimeCommunication;
using Bellero;

namespace Next
{
	public delegate void CharacterInitializeEventHandler();

	public class TownMenuButton: MonoBehaviour {


		public void OnClickTownButton()
		{
			CommandReceive.ChangeTownMode(LocalData.UserData.TownType.Simplicity);
		}

		public void OnClickHomeButton()
		{
			CommandReceive.ChangeTownMode(LocalData.UserData.TownType.Home);
		}

		public void OnClickFriendButton()
		{
			Navigator.Navigate("Friend");
		}
		public void OnClickUnitButton()
		{
			Navigator.Navigate("Unit");
		}
		public void OnClickChatLogOpenButton()
		{
			// Reads LocalData's current room name at click time, so the log opened is for whatever
			// room the player is in.
			CommandReceive.MessageEnable(LocalData.data.RoomName, true);
		}
		public void OnClickChatLogCloseButton()
		{
			CommandReceive.MessageEnable(LocalData.data.RoomName, false);
		}
		public void OnClickGiftBoxButton()
		{
			Navigator.Navigate("GiftBox", null);
		}
		public void OnClickInformationButton()
		{
			InformationUtility.OpenInformationTop(null);
		}

		public void OnClickHome2Button()
		{
			Navigator.Navigate("Home");
		}
	}
}
