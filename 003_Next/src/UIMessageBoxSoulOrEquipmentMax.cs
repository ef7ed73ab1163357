/*
 * Popup for when soul or equipment storage is full, offering to strengthen, sell or pay currency
 * to expand capacity. Open stores the object type, which every later click handler reads to choose
 * costs, screens and messages, so Open must run before them. Open picks one of three layouts: no
 * room left to expand, not enough currency, or a confirmation of the expansion. OnClickYes sends a
 * currency spend request. On success it shows a report box, and dismissing that box runs Close,
 * which calls the handler passed to Open.
 */
using Network;
using Next.Shop.Currency;
using System;
using System.Linq;
using Bellero.Yatagarasu;
using UnityEngine;
namespace Next {
	public partial class UIMessageBoxSoulOrEquipmentMax : UIPopupBase {
		public enum Selected {
			Yes,
			No,
			Strengthen,
			Sell,
		}
		[SerializeField]
		private UILabel caption;
		/// <summary>
		/// Set only by Open, and read by the click handlers that run after it.
		/// </summary>
		private Constant.ObjectType type;

		public delegate void ClickEventHandler();
		private ClickEventHandler Handler {
			get;
			set;
		}
		/// <summary>ヘッダー表示ラベル.</summary>
		public string Caption {
			get {
				return caption.text;
			}
			set {
				caption.text = value;
			}
		}
		[SerializeField]
		private UILabel strengthenOrSellMessage;
		[SerializeField]
		private UILabel[] extensionMessage;
		[SerializeField]
		private UILabel buyCurrencyMessage;

		[SerializeField]
		private GameObject strengthenOrSellObject;
		[SerializeField]
		private GameObject strengthenOrSellObjectDefault;
		[SerializeField]
		private GameObject extensionObject;
		[SerializeField]
		private GameObject strengthenOrSellBG;

		public string StrengthenOrSellMessage {
			get {
				return strengthenOrSellMessage.text;
			}
			set {
				strengthenOrSellMessage.text = value;
			}
		}

		/// <summary>
		/// Closes first and then calls the optional handler given to Open.
		/// </summary>
		public void Close() {
			PopupClose();
			if (Handler != null) {
				Handler();
			}
		}

		public void Open(Constant.ObjectType type, int currencyCount, int count, int maxCount, ClickEventHandler handler = null) {
			this.type = type;
			PopupOpen();
			// Any type other than character is charged the equipment cost.
			long UsingCount = 0;
			if (this.type == Constant.ObjectType.TYPE_CHARACTER) {
				UsingCount = Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_CHRACTER_FORM_PAYMENT");
			} else {
				UsingCount = Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_EQUIPMENT_PAYMENT");
			}
			// Room left is the table limit minus the current capacity, e.g. limit 400 and maxCount
			// 350 leave 50. Any type other than equipment uses the character limit.
			long remainingCount = 0;
			if (this.type == Constant.ObjectType.TYPE_EQUIPMENT) {
				remainingCount = Tables.ConstantProperty.Instance.GetInt64("LIMIT_EQUIPMENT_COUNT") - maxCount;
			} else {
				remainingCount = Tables.ConstantProperty.Instance.GetInt64("LIMIT_CHARACTER_COUNT") - maxCount;
			}
			Caption = Localization.Get("Label_PopupTitle_Extension");
			StrengthenOrSellMessage = Localization.Get("Label_Popup_Strengthen_Or_Sell");
			// Stored before the early returns so Close still calls the handler when expansion is
			// not offered.
			Handler = handler;
			// Only an exact zero, as with maxCount 400 against limit 400, leaves just the
			// strengthen or sell choice with its alternate message.
			if (remainingCount == 0) {
				dispExtention(false);
				StrengthenOrSellMessage = Localization.Get("Label_Popup_Strengthen_Or_Sell2");
				return;
			}
			dispExtention(true);
			// If the balance is below the cost, a buy-currency message replaces the three
			// confirmation lines.
			if (UniqueComponent<gv>.Instance.UserData.Currency < UsingCount) {
				switchingExtensionLabel(false);
				buyCurrencyMessage.text = (this.type == Constant.ObjectType.TYPE_CHARACTER ? Localization.Get("Label_PopupMessage_Extension_MaxCharacter_ShorageCurrency") : Localization.Get("Label_PopupMessage_Extension_MaxEquipment_ShorageCurrency"));
				return;
			}
			switchingExtensionLabel(true);
			string name = (this.type == Constant.ObjectType.TYPE_CHARACTER ? Localization.Get("Label_Popup_Soul") : Localization.Get("Label_Popup_Equipment"));
			// extensionMessage must hold at least three labels, filled with cost and name, the
			// currency count, and count, capacity and room left.
			extensionMessage[0].text = string.Format(Localization.Get("Label_Popup_Confirm_Extention1"), UsingCount, name, 5);
			extensionMessage[1].text = string.Format(Localization.Get("Label_Popup_Confirm_Extention2"), currencyCount);
			extensionMessage[2].text = string.Format(Localization.Get("Label_Popup_Confirm_Extention3"), name, count, maxCount, remainingCount);
		}
		/// <summary>
		/// The buy message is shown exactly when the confirmation lines are hidden.
		/// </summary>
		private void switchingExtensionLabel(bool isExtension) {
			buyCurrencyMessage.gameObject.SetActive(!isExtension);
			extensionMessage.ToList().ForEach(_ => _.gameObject.SetActive(isExtension));
		}
		/// <summary>
		/// Plays the cancel sound and then closes. The back button is routed here too.
		/// </summary>
		public void OnClickDefault() {
			Sound.PlaySE("SE_UI_Menu_Cancel3", null, 0f, 1f, 1f);
			OnClickOk();
		}
		public void OnClickClose() {
			Close();
		}
		public void OnClickOk() {
			Close();
		}
		public override void OnBackButtonPressed() {
			OnClickDefault();
		}
		/// <summary>
		/// Opens the fusion screen that matches the type stored by Open.
		/// </summary>
		public void OnClickStrengthen() {
			if (type == global::Constant.ObjectType.TYPE_CHARACTER) {
				Bellero.Yatagarasu.Navigator.Navigate("UnitFusion", null);
			} else {
				Bellero.Yatagarasu.Navigator.Navigate("EquipmentFusion", null);
			}
		}
		/// <summary>
		/// Sets the disposal category for the stored type before navigating to the disposal screen.
		/// </summary>
		public void OnClickSell() {
			if (type == global::Constant.ObjectType.TYPE_CHARACTER) {
				DisposalManager.SetStat(DisposalManager.eStat.SoulCard);
			} else {
				DisposalManager.SetStat(DisposalManager.eStat.Equip);
			}
			Bellero.Yatagarasu.Navigator.Navigate("Disposal", null);
		}
		/// <summary>
		/// Reads the cost again from the constant table instead of reusing Open's values. If the
		/// balance is too low, it opens the currency window and closes without calling the handler.
		/// </summary>
		public void OnClickYes() {
			long UsingCount = type == global::Constant.ObjectType.TYPE_CHARACTER ? Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_CHRACTER_FORM_PAYMENT") : Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_EQUIPMENT_PAYMENT");
			long ConsumeCount = type == global::Constant.ObjectType.TYPE_CHARACTER ? Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_CHRACTER_FORM_PAYMENT") : Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_EXTENTION_EQUIPMENT_PAYMENT");
			// Reason code sent with the request, chosen by type.
			string IOSVIEW_REASONCODE = type == global::Constant.ObjectType.TYPE_CHARACTER ? "CURRENCY_USING_EXTENTION_CHRACTER_FORM" : "CURRENCY_USING_EXTENTION_EQUIPMENT";
			if (UniqueComponent<gv>.Instance.UserData.Currency >= UsingCount) {
				var receiver = new Receiver() {
					OnShopUseCurrency = response => {
						PopupClose();
						ReportRecovery(() => {
							Close();
						});
					},
					OnShopUseCurrencyFailed = (error, response) => {
					},
				};
				Network.RequestHelper.ShopUseCurrency(receiver, ConsumeCount.ToString(), IOSVIEW_REASONCODE, null, null, Constant.Item.ExtensionMaxCharacterItemId, new RequestOption.EnableFilter());
			} else {
				UICurrencyWindow.Instance.Open(null);
				PopupClose();
			}
		}
		/// <summary>
		/// Closes without calling the handler, unlike Close.
		/// </summary>
		public void OnClickNo() {
			PopupClose();
		}
		/// <summary>
		/// The report message reads capacity from MaxValueList[0] when it is shown. onSelected runs
		/// when the box is answered, whatever the choice.
		/// </summary>
		private void ReportRecovery(System.Action onSelected) {
			string caption = type == global::Constant.ObjectType.TYPE_CHARACTER ? "Label_PopupTitle_Extension_MaxCharacter" : "Label_PopupTitle_Extension_MaxEquipment";
			string message = type == global::Constant.ObjectType.TYPE_CHARACTER ? string.Format(Localization.Get("MsgShopExtendSoulCard"), UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxCharacterCount) : string.Format(Localization.Get("MsgShopExtendEquipment"), UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxEquipmentCount);
			UIMessageBox.Instance.Ok(caption, message, "Label_MessageBox_Ok", (UIMessageBox.Selected  Selected) => {
				if (onSelected != null) {
					onSelected();
				}
			}, UIMessageBox.Selected.No, null, true);
		}
		/// <summary>
		/// Forwards the listener interface calls to assignable delegates, so a caller sets only the
		/// callbacks it needs. A null delegate is skipped.
		/// </summary>
		public class Receiver : ShopUseCurrencyListener.IEventListener {
			public Action<ShopUseCurrencyResponse> OnShopUseCurrency;
			public Action<string, ShopUseCurrencyResponse> OnShopUseCurrencyFailed;
			void ShopUseCurrencyListener.IEventListener.OnShopUseCurrency(ShopUseCurrencyResponse response) {
				if (OnShopUseCurrency != null) {
					OnShopUseCurrency(response);
				}
			}
			void ShopUseCurrencyListener.IEventListener.OnShopUseCurrencyFailed(string errorCode, ShopUseCurrencyResponse response) {
				if (OnShopUseCurrencyFailed != null) {
					OnShopUseCurrencyFailed(errorCode, response);
				}
			}
		}
    }
}
