using System.Linq;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The player's one-tap chat messages and their symbols: those the player has set (the user
	/// data's chat_message), or without user data the defaults (Localization
	/// "Label_OneTapChat_Message_N" with symbol N).
	/// </summary>
	public class OneTap : MonoBehaviour
	{
		/// <summary>Messages the player has.</summary>
		public static readonly int MaxCount = 10;

		private static readonly string defaultMessageKey = "Label_OneTapChat_Message_";

		/// <summary>Sprite of a symbol, by its number.</summary>
		private static readonly string symbolSpriteFormat = "A_UI_Chat_OneTap_{0:00}";

		private Model.User.ChatMessage UserMessages
		{
			get
			{
				var userData = UniqueComponent<gv>.Instance.UserData;
				return userData == null || userData.ChatMessageList == null ? null : userData.ChatMessageList.FirstOrDefault();
			}
		}

		public string GetMessage(int Index)
		{
			var messages = UserMessages;
			if (messages == null)
			{
				return Localization.Get(defaultMessageKey + (Index + 1));
			}
			return new[] { messages.Message1, messages.Message2, messages.Message3, messages.Message4, messages.Message5, messages.Message6, messages.Message7, messages.Message8, messages.Message9, messages.Message10 }[Index];
		}

		public int GetSymbol(int Index)
		{
			var messages = UserMessages;
			if (messages == null)
			{
				return Index + 1;
			}
			return (int)ModelsUtil.ModelsHelper.ToInt64(new[] { messages.Icon1, messages.Icon2, messages.Icon3, messages.Icon4, messages.Icon5, messages.Icon6, messages.Icon7, messages.Icon8, messages.Icon9, messages.Icon10 }[Index]);
		}

		public string GetSymbolPath(int Index)
		{
			return string.Format(symbolSpriteFormat, GetSymbol(Index));
		}
	}
}
