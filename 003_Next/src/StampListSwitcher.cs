/*
 * Switches the chat list between the stamp grid and the one-tap grid, and publishes which list, if
 * any, is open through the static CurrentChatListType. The toggle button reopens the last opened
 * list type or closes to None; in battle it also sets BattleViewData's chat input flag. Each frame
 * in battle, Update moves the toggle back in line whenever that flag and the toggle disagree.
 * Opening a list sets its title and plays the message anchor tween forward, and closing plays it
 * in reverse.
 */
using UnityEngine;

namespace Next
{
	/// <summary> スタンプ/ワンタップパネル切り替え </summary>
	public class StampListSwitcher : MonoBehaviour
	{
		/// <summary> ワンタップページ数 </summary>
		private static readonly int oneTapPageMax = 2;

		/// <summary> ワンタップのカテゴリラベル用キー </summary>
		private static readonly string keyOneTapCategoryName = "Lobby_Button_OneTapChat";

		/// <summary> ワンタップリストタイトルラベル用キー </summary>
		private static readonly string keyChatTitleOneTap = "Label_MenuCommon_OneTapChat";

		/// <summary> スタンプリストタイトルラベル用キー </summary>
		private static readonly string keyChatTitleStamp = "Label_MenuCommon_Stamp";

		[SerializeField]
		private GameObject RefStampGrid;

		[SerializeField]
		private GameObject RefOneTapGrid;

		[SerializeField]
		private UILabel RefOneTapCategoryLabel;

		[SerializeField]
		private UILabel RefChatListTitle;

		[SerializeField]
		private OneTapListDraw RefOneTapListDraw;

		[SerializeField]
		private ToggleButton RefToggleButton;

		[SerializeField]
		private UiTweenContainer RefMessageAnchorTween;

		/// <summary>
		/// スタンプか、ワンタップか、どちらすらも開いていないか
		/// </summary>
		public static Constant.ChatCategory CurrentChatListType { get; private set; }

		/// <summary>
		/// どのチャットリストも開いていないか
		/// </summary>
		public static bool IsChatListClose { get { return CurrentChatListType == Constant.ChatCategory.None; } }

		/// <summary>
		/// 現在のワンタップの表示カテゴリ
		/// </summary>
		private int currentOneTapPage;

		/// <summary> 最後に開かれていたチャットリストのカテゴリ </summary>
		private Constant.ChatCategory lastOpenChatListType = Constant.ChatCategory.Stamp;

		private void Awake()
		{
			// 初期化
			this.currentOneTapPage = 0;
			// The type is static, so the most recent Awake resets it for every reader, such as the
			// stamp position calculation.
			CurrentChatListType = Constant.ChatCategory.None;
			SetOneTapCategoryLabel(this.currentOneTapPage);

			// スタンプボタンをON/OFF時のコールバック
			this.RefToggleButton.ToggleOnEvent += () =>
			{
				if (BattleOptionSetting.IsBattleScene)
				{
					BattleViewData.Instance.IsEnableChatInput = true;
				}
				// Toggling on reopens the last list type, which is Stamp before any list has been
				// chosen.
				ChangeChatListType(lastOpenChatListType);
			};
			this.RefToggleButton.ToggleOffEvent += () =>
			{
				if (BattleOptionSetting.IsBattleScene)
				{
					BattleViewData.Instance.IsEnableChatInput = false;
				}
				ChangeChatListType(Constant.ChatCategory.None);
			};
		}

		/// <summary>
		/// チャットONにする場合、BattleViewDataの値が優先される
		/// ViewData側の値をtrueにするなら、Toggleもtrueでないといけない
		/// </summary>
		private void Update()
		{
			// Both directions are checked: a true flag with the toggle off turns the toggle on,
			// and a false flag with the toggle on turns it off.
			this.UpdateToggleInOppositeState(true);
			this.UpdateToggleInOppositeState(false);
		}

		/// <summary>
		/// Toggleなのに、値がおかしかったら修正
		/// </summary>
		private void UpdateToggleInOppositeState(bool Enable)
		{
			if (!BattleOptionSetting.IsBattleScene)
			{
				return;
			}

			if (BattleViewData.ToReadInstance.IsEnableChatInput == Enable && this.RefToggleButton.IsToggleOn == !Enable)
			{
				this.RefToggleButton.SetToggle(Enable);
			}
		}

		/// <summary>
		/// 「スタンプ」ボタンが押されたとき
		/// </summary>
		public void OnEnableStampList()
		{
			RefStampGrid.SetActive(true);
			RefOneTapGrid.SetActive(false);
			// Returning to stamps restarts the cycle, so the next one-tap press opens category 0.
			this.currentOneTapPage = 0;
			SetOneTapCategoryLabel(this.currentOneTapPage);
			ChangeChatListType(Constant.ChatCategory.Stamp);
		}

		/// <summary>
		/// 「OneTap」ボタンが押されたとき
		/// </summary>
		public void OnEnableOneTapGrid()
		{
			RefStampGrid.SetActive(false);
			RefOneTapGrid.SetActive(true);
			// The current category is shown before the counter advances. Starting from 0, a press
			// shows category 0 and labels 2; the next press shows category 1 and labels 1. The
			// label therefore names the category the next press opens.
			this.RefOneTapListDraw.SetCategory(this.currentOneTapPage);
			this.currentOneTapPage++;
			// Repeat wraps the counter back to 0 once it reaches 2.
			this.currentOneTapPage = (int)Mathf.Repeat(this.currentOneTapPage, oneTapPageMax);
			SetOneTapCategoryLabel(this.currentOneTapPage);
			ChangeChatListType(Constant.ChatCategory.OneTap);
		}


		private void SetOneTapCategoryLabel(int OneTapPage)
		{
			RefOneTapCategoryLabel.text = Localization.Get(keyOneTapCategoryName) + (OneTapPage + 1).ToString();
		}

		private void ChangeChatListType(Constant.ChatCategory Type)
		{
			CurrentChatListType = Type;

			if (Type != Constant.ChatCategory.None)
			{
				// None is not remembered, so toggling back on reopens the list shown last.
				this.lastOpenChatListType = Type;
			}

			switch (Type)
			{
				case Constant.ChatCategory.OneTap:
					this.RefChatListTitle.text = Localization.Get(keyChatTitleOneTap);
					this.MoveMessageAnchor(true);
					break;

				case Constant.ChatCategory.Stamp:
					this.RefChatListTitle.text = Localization.Get(keyChatTitleStamp);
					this.MoveMessageAnchor(true);
					break;

				case Constant.ChatCategory.None:
					this.MoveMessageAnchor(false);
					break;
			}
		}

		/// <summary>
		/// 表示メッセージアンカーの移動
		/// </summary>
		private void MoveMessageAnchor(bool MoveRight)
		{
			// The anchor tween is optional; without one, opening and closing only change the title
			// and type.
			if (this.RefMessageAnchorTween == null)
			{
				return;
			}

			if (MoveRight)
			{
				this.RefMessageAnchorTween.PlayForward();
			}
			else
			{
				this.RefMessageAnchorTween.PlayReverse();
			}
		}
	}
}
