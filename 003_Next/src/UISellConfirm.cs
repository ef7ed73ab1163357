using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Popup confirming a sale: the caption, the message and the items about to be sold; yes runs
	/// what initialize was given. Made by code, it builds its labels.
	/// </summary>
	public class UISellConfirm : UIPopupBase
	{
		public delegate void ClickEventHandler();

		[SerializeField] private UILabel lblCaption;
		[SerializeField] private UILabel lblMessage;

		public List<OrganizeManager.UnitInfo> UnitList = new List<OrganizeManager.UnitInfo>();
		public List<OrganizeManager.EquipInfo> EquipmentList = new List<OrganizeManager.EquipInfo>();

		public bool IsEquipment { get; private set; }

		private ClickEventHandler onYes;

		public override void Setup()
		{
			if (lblCaption == null) lblCaption = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
			if (lblMessage == null) lblMessage = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
		}

		/// <summary>Opens with the caption and message; yes will run onYes.</summary>
		public void initialize(bool isEquipment, string caption, string message, bool showList, ClickEventHandler onYes)
		{
			IsEquipment = isEquipment;
			this.onYes = onYes;
			lblCaption.text = caption;
			lblMessage.text = message;
			PopupOpen();
		}

		public void OnClickYes()
		{
			PopupClose();
			if (onYes != null) onYes();
		}

		public void OnClickNo()
		{
			PopupClose();
		}

		public override void OnBackButtonPressed()
		{
			OnClickNo();
		}
	}
}
