using RealtimeCommunication.Chat;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A one-tap chat button: shows its symbol and, tapped, sends its message with the symbol to the
	/// battle chat, no more often than ChatFrequencySupressor lets. Pages for play without user data
	/// disable it and show the message locally instead.
	/// </summary>
	[RequireComponent(typeof(UIButton))]
	public class OneTapButton : MonoBehaviour
	{
		[SerializeField]
		private UISprite RefSymbol;

		public int Symbol { get; private set; }

		public string Message { get; private set; }

		private void Awake()
		{
			// Made by code, the button draws its symbol on a sprite of its own.
			if (this.RefSymbol == null)
			{
				this.RefSymbol = NGUITools.AddChild(this.gameObject, null).AddComponent<UISprite>();
			}
		}

		public void Set(int Symbol, string SymbolPath, string Message)
		{
			this.Symbol = Symbol;
			this.Message = Message;
			this.RefSymbol.spriteName = SymbolPath;
		}

		private void OnClick()
		{
			if (!this.enabled)
			{
				return;
			}
			if (ChatFrequencySupressor.Instance != null && !ChatFrequencySupressor.Instance.IsChatEnable())
			{
				return;
			}
			ChatClient.Methods.SendBattleChatPlayerMessage(UniqueComponent<gv>.Instance.UserData.Name, this.Message, this.Symbol);
		}
	}
}
