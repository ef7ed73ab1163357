/*
 * Fills one page of one-tap chat buttons. Each slot gets the message, symbol and symbol path for
 * its one-tap index, and slots past OneTap.MaxCount are hidden. When there is no user data, a
 * click also feeds the message and symbol straight into the local one-tap chat creator as a
 * received message. In that case the button's own OneTapButton behaviour is disabled.
 */
using RealtimeCommunication.Chat;
using UnityEngine;

namespace Next
{
	/// <summary>ワンタップチャットページ操作クラス</summary>
	public class OneTapChatButtonPageEntry : MonoBehaviour
	{
		[System.Serializable]
		public class OneTapChatButton
		{
			public UILabel RefMessage;
			public OneTapButton RefOneTap;

			public GameObject GetObject { get { return this.RefOneTap.gameObject; } }
		}

		/// <summary>ページに置かれるボタン</summary>
		public OneTapChatButton[] RefOneTapChatButton;

		private void Awake()
		{
			// Made by code, the page makes its own buttons: a one-tap button and a message label each.
			if (this.RefOneTapChatButton == null)
			{
				// The button count follows OneTapChatButtonPageInitializer's per-page count, so
				// the filling loop below never indexes past the array.
				this.RefOneTapChatButton = new OneTapChatButton[OneTapChatButtonPageInitializer.OneTapIconNumInOnePage];
				for (var i = 0; i < this.RefOneTapChatButton.Length; ++i)
				{
					var button = NGUITools.AddChild(this.gameObject, null);
					this.RefOneTapChatButton[i] = new OneTapChatButton
					{
						RefOneTap = button.AddComponent<OneTapButton>(),
						RefMessage = NGUITools.AddChild(button, null).AddComponent<UILabel>(),
					};
				}
			}
		}

		/// <summary>ページ初期化処理</summary>
		public void InitializeChatButtonPage(long PageIndex, OneTap OneTapSystem)
		{
			// The page index times 6 gives this page's first one-tap index; for example, page 1
			// starts at index 6.
			var oneTapArrayNum = (int)PageIndex * OneTapChatButtonPageInitializer.OneTapIconNumInOnePage;
			for (var i = 0; i < OneTapChatButtonPageInitializer.OneTapIconNumInOnePage; ++i)
			{
				// The index only advances in the other branch, so once it reaches MaxCount every
				// remaining slot on the page is hidden as well.
				if (oneTapArrayNum >= OneTap.MaxCount)
				{
					this.RefOneTapChatButton[i].GetObject.SetActive(false);
				}
				else
				{
					this.RefOneTapChatButton[i].RefMessage.text = OneTapSystem.GetMessage(oneTapArrayNum);
					// ワンタップデータ設定
					this.RefOneTapChatButton[i].RefOneTap.Set(
						OneTapSystem.GetSymbol(oneTapArrayNum),
						OneTapSystem.GetSymbolPath(oneTapArrayNum),
						OneTapSystem.GetMessage(oneTapArrayNum)
					);
					AddLocalButtonEvent(this.RefOneTapChatButton[i], OneTapSystem.GetMessage(oneTapArrayNum), OneTapSystem.GetSymbol(oneTapArrayNum));
					++oneTapArrayNum;
				}
			}
		}

		/// <summary>ローカルに向けた処理を追加する</summary>
		private void AddLocalButtonEvent(OneTapChatButton Button, string Message, int SymbolNum)
		{
			// Non-null user data skips the local click path, leaving the button's configured
			// one-tap behaviour untouched.
			if (UniqueComponent<gv>.Instance.UserData != null)
			{
				return;
			}

			// The callback captures this slot's message and symbol, so each button replays its own
			// one-tap as a local player message.
			EventDelegate.Add(Button.RefOneTap.GetComponent<UIButton>().onClick, new EventDelegate.Callback(() =>
				{
					var handler = new ReceivedBattleChatPlayerMessageArgument();
					handler.Message = Message;
					handler.StampId = SymbolNum;

					Next.InstantBattleViewCreator<BattleOneTapChatCreator, BattleOneTapChatParameter>.Instance.OnReceivedBattleChatPlayerMessage(handler);
				}));

			// ローカルの場合は強調表示しない
			Button.RefOneTap.enabled = false;
		}
	}
}
