/*
 * Popup that shows the items just drawn and asks whether to go on to a review. Open saves the
 * callback, fills the thumbnail slots from gv.NewAcquiredData and shows the popup. Both buttons
 * and the back button end in Close, which hides the popup and reports the choice. Tapping a
 * thumbnail stores detail info in dataHolder and navigates to a detail screen.
 */
using System.Linq;
using UnityEngine;
using Bellero.Yatagarasu;
using static Model.User;

namespace Next
{
	public class UIGashaReviewWindow : UIPopupBase
	{
		public static UIGashaReviewWindow Instance { get; private set;}

		public enum Selected { Through, Review };

		[SerializeField] private UILabel reviewLabel;
		[SerializeField] private UILabel reviewRewardLabel;
		[SerializeField] private float reviewLeadingOffsetY;

		[SerializeField] private UIGashaResultThumbnail[] thumbnails;
		[SerializeField] private GashaResultDataHolder dataHolder;

		private System.Action<Selected> onSelect;

		public override void Setup ()
		{
			Instance = this.GetComponent< UIGashaReviewWindow >();
		}

		/// <summary>Shows the prizes of the draw; onSelect gets the button the window is closed with.</summary>
		public void Open(System.Action<Selected> onSelect)
		{
			this.onSelect = onSelect;
			setupThumbnail();
			PopupOpen();
		}

		public void Close(Selected selected)
		{
			PopupClose();
			// Calls the callback saved by the latest Open, after the popup has been closed.
			onSelect(selected);
		}

		public void OnClickThrough()
		{
			Close(Selected.Through);
		}

		public void OnClickReview()
		{
			Close(Selected.Review);
		}

		public void OnClickThumbnail()
		{
			var thumbnail = UIUnitThumbnail.current;
			// The slot index is the last character of the GameObject name, so "Thumbnail3" gives
			// 3.
			var num = int.Parse(thumbnail.gameObject.name.Substring(thumbnail.gameObject.name.Length -1));
			// Equipment is checked first; a thumbnail with neither kind of data does nothing.
			if (thumbnail.EquipmentData != null)
			{
				setEquipmentStoreInfo(num);
				Navigator.Navigate("EquipmentDetail");
			}
			else if (thumbnail.UnitData != null)
			{
				setUnitStoreInfo(num);
				Navigator.Navigate("UnitDetail");
			}
		}

		private void setEquipmentStoreInfo(int index)
		{
			// The slot digit indexes gv.NewEquipments directly.
			var newEquipment = UniqueComponent<gv>.Instance.NewEquipments[index];

			var id = newEquipment.Id;
			var level = newEquipment.Level;
			// Id 0 skips the lookup; otherwise this is the user's existing record with the same
			// Id, or null if there is none.
			var oldEquipment = (id == 0) ? null
				: UniqueComponent<gv>.Instance.UserData.EquipmentList
					.Where(x => x.Id == id)
					.FirstOrDefault();
			var equipInfo = new OrganizeManager.EquipInfo(UIUnitThumbnail.current.EquipmentData, oldEquipment);
			dataHolder.storeInfo(null, equipInfo, level);
		}

		private void setUnitStoreInfo(int index)
		{
			var newAcq = UniqueComponent<gv>.Instance.NewCharacters[index];
			var id = newAcq.Id;
			var level = newAcq.Level;
			var old = (id == 0) ? null
				: UniqueComponent<gv>.Instance.UserData.CharacterFormList
					.Where(x => x.Id == id)
					.FirstOrDefault();
			var unitInfo = new OrganizeManager.UnitInfo( UIUnitThumbnail.current.UnitData, old );

			dataHolder.storeInfo(unitInfo, null, level);
		}

		private void setupThumbnail()
		{
			// Every slot is hidden first, so slots beyond the number of drawn items stay empty.
			foreach (var thumbnail in thumbnails) thumbnail.Deactivate();
			if (UniqueComponent<gv>.Instance.NewAcquiredData != null)
			{
				var count = 0;
				foreach (var acq in UniqueComponent<gv>.Instance.NewAcquiredData)
				{
					// count goes up for every entry, so an entry of neither kind leaves its slot
					// hidden.
					if (acq.HasEquipment()) thumbnails[count].SetData((Equipment)acq);
					if (acq.HasCharacterForm()) thumbnails[count].SetData((CharacterForm)acq);
					count++;
				}
			}
		}

		public override void OnBackButtonPressed ()
		{
			// The back button counts as choosing Through.
			OnClickThrough ();
		}
	}
}
