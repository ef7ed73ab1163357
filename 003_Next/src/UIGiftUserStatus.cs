/*
 * Shows the player's currency balances and soul and equipment inventory counts in labels, reading
 * every value from the UserData of the UniqueComponent<gv> instance. Awake fills the labels once,
 * and UpdateUserStatus can be called again later to refresh them after that data changes.
 */
using UnityEngine;
using System.Linq;
namespace Next {
	public class UIGiftUserStatus : MyMonoBehaviour
	{
		/// <summary>ゴールド表示ラベル.</summary>
	    [SerializeField]
	    private UILabel goldLabel;

		/// <summary>コイン表示ラベル.<summary>
		[SerializeField]
		private UILabel coinLabel;

		/// <summary>ソウルのカケラ表示ラベル.<summary>
		[SerializeField]
		private UILabel soulPieceLabel;

		/// <summary>装備品のカケラ表示ラベル.<summary>
		[SerializeField]
		private UILabel armPieceLabel;

		/// <summary>アリーナメダル.<summary>
		[SerializeField]
		private UILabel arenaMedalLabel;

	    [SerializeField]
	    private UILabel unitLabel;
	    [SerializeField]
	    private UILabel equipmentLabel;

		public void Awake()
		{
			UpdateUserStatus();
		}

		public void UpdateUserStatus()
		{
			goldLabel.text = UniqueComponent<gv>.Instance.UserData.Gold.ToString();
			coinLabel.text = UniqueComponent<gv>.Instance.UserData.Currency.ToString();
			soulPieceLabel.text = UniqueComponent<gv>.Instance.UserData.CharacterFormPiece.ToString();
			armPieceLabel.text = UniqueComponent<gv>.Instance.UserData.EquipmentPiece.ToString();
	        arenaMedalLabel.text = UniqueComponent<gv>.Instance.UserData.ArenaMedal.ToString();

	        // The two inventory labels show current count against capacity, with capacity taken
	        // from the first MaxValueList entry, so that list must hold at least one element.
	        unitLabel.text = MenuHelper.GetFractionText(UniqueComponent<gv>.Instance.UserData.CharacterFormList.Count, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxCharacterCount);
	        equipmentLabel.text = MenuHelper.GetFractionText(UniqueComponent<gv>.Instance.UserData.EquipmentList.Count, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxEquipmentCount);
	    }
	}
}
