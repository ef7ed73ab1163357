using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// One card of the gasha screen: a group of gashas (one draw button each, in the group's order,
	/// named "Draw0", "Draw1"...). A draw asks the confirm box first; on Yes the free or paid draw
	/// is sent, and what it gave is handed to the gasha play scene (gv.NewAcquiredData) before that
	/// scene opens. The current card (the one centred) shows its effect.
	/// </summary>
	public class UIGashaNode : MonoBehaviour, GashaPlayListener.IEventListener, GashaPlayFreeListener.IEventListener
	{
		private List<ParsedGasha> gashaList;
		private List<GashaList> gashaDataList;
		private long userCurrency;
		private UIGashaConfirmBox confirmBox;
		private GameObject whiteFade;
		private GashaEffectController effectController;
		private ParsedGasha playing;
		private bool current;

		/// <summary>The card is centred: its effect shows.</summary>
		public bool Current
		{
			get { return current; }
			set
			{
				current = value;
				if (effectController != null)
				{
					effectController.SetVisible(value);
				}
			}
		}

		public void initialize(List<ParsedGasha> gashaList, List<GashaList> gashaDataList, long userCurrency, string url,
			UIGashaConfirmBox confirmBox, List<ParsedGashaDischargeGroup> dischargeGroupList, GameObject whiteFade,
			GameObject modelRoot, GashaEffectController effectController, UIPanel panel)
		{
			this.gashaList = gashaList;
			this.gashaDataList = gashaDataList;
			this.userCurrency = userCurrency;
			this.confirmBox = confirmBox;
			this.whiteFade = whiteFade;
			this.effectController = effectController;
			for (int i = 0; i < gashaList.Count; i++)
			{
				var gasha = gashaList[i];
				var button = NGUITools.AddChild(gameObject, null);
				button.name = "Draw" + i;
				var label = button.AddComponent<UILabel>();
				label.text = gasha.Name;
				EventDelegate.Add(button.AddComponent<UIButton>().onClick, () => OnClickDraw(gasha));
			}
			Current = false;
		}

		/// <summary>
		/// Asks before drawing: a free draw (the server's no-pay flag 1) says so; a paid one shows
		/// its cost in currency, or in tickets when the gasha takes an item, and what is held.
		/// </summary>
		public void OnClickDraw(ParsedGasha gasha)
		{
			var data = gashaDataList.FirstOrDefault(x => x.Id == gasha.Id);
			long noPayFlg = data == null ? 0L : data.NoPayFlg;
			string needItemName = gasha.ItemId > 0 ? Localization.Get("Label_Gasha_Ticket") : MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_CURRENCY);
			int currentNumber = (int)(gasha.ItemId > 0 ? HeldItemCount(gasha.ItemId) : userCurrency);
			confirmBox.Open(gasha.Name, gasha.ExecuteCount, needItemName, gasha.Point, currentNumber, noPayFlg, selected =>
			{
				if (selected != UIGashaConfirmBox.Selected.Yes)
				{
					return;
				}
				playing = gasha;
				if (noPayFlg == 1)
				{
					RequestHelper.GashaPlayFree(this, gasha.Id.ToString(), new RequestOption.EnableFilter());
				}
				else
				{
					RequestHelper.GashaPlay(this, gasha.Id.ToString(), gasha.ItemId > 0 ? "1" : "0", new RequestOption.EnableFilter());
				}
			});
		}

		private static long HeldItemCount(long itemId)
		{
			var item = UniqueComponent<gv>.Instance.UserData.ItemList.Find(x => x.ItemId == itemId);
			return item == null ? 0L : item.Count;
		}

		public void OnGashaPlay(GashaPlayResponse response)
		{
			StartPlay(response.NewEquipments, response.NewCharacters);
		}

		public void OnGashaPlayFailed(string errorCode)
		{
		}

		public void OnGashaPlayFree(GashaPlayFreeResponse response)
		{
			StartPlay(response.NewEquipments, response.NewCharacters);
		}

		public void OnGashaPlayFreeFailed(string errorCode)
		{
		}

		/// <summary>What the draw gave, in the order the play scene shows it, then the play scene.</summary>
		private void StartPlay(AcquiredEquipmentData newEquipments, AcquiredCharacterData newCharacters)
		{
			var global = UniqueComponent<gv>.Instance;
			global.NewEquipments = newEquipments.EnumerateUserEquipments().ToList();
			global.NewCharacters = newCharacters.EnumerateUserCharacterForms().ToList();
			global.NewAcquiredData = new AcquiredGashaData(global.NewEquipments, global.NewCharacters, null);
			global.NewAcquiredGashaIndex = 0;
			global.SelectedGasha = playing;
			if (whiteFade != null)
			{
				whiteFade.SetActive(true);
			}
			Bellero.Yatagarasu.Navigator.Navigate("GashaPlay");
		}
	}
}
