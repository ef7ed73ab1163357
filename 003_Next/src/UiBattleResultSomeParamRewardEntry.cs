/*
 * Fills a battle result panel with gold and drain-point gains, the selected type's name and
 * per-friend level-up views, then moves rows up to close gaps. Awake stores the selected tree's
 * drain points before the battle. InitializeRewardParameter, called later, passes that stored
 * value to the level-up view along with the quest's gain. Nothing is filled in unless the battle
 * option reports communication.
 */
using System.Collections.Generic;

using UnityEngine;

using Model;

using static Model.User;

namespace Next
{
	public class UiBattleResultSomeParamRewardEntry : MonoBehaviour
	{
		[SerializeField]
		public UiResultAddValueEntry RefGoldAddEntry;

		[SerializeField]
		public UiResultAddValueEntry RefGODExpAddEntry;

		[SerializeField]
		public UiBattleResultAddHeartyExpEntry RefHeartyAddEntry;

		[SerializeField]
		public UILabel RefGODTypeName;

		[SerializeField]
		public UiDataDrainLevelUpViewEntry RefDataDrainLevelUpView;

		[SerializeField]
		public UiHeartyLevelUpViewEntry RefHeartyLevelUpView;

		private float yellExpBonusCoeff {
			get { return (float)Tables.ConstantProperty.Instance.GetDouble ("FRIEND_YELL_RECIEVE_BATTLE_EXP_BONUS_POINT"); }
		}

		private float yellGoldBonusCoeff {
			get { return (float)Tables.ConstantProperty.Instance.GetDouble ("FRIEND_YELL_RECIEVE_BATTLE_GOLD_BONUS_POINT"); }

		}

		private long godExpBeforeBattle;

		static readonly Vector3 blankLineOffset = Vector3.up * 68;

		void Awake ()
		{
			List<DrainTree> drainTreeList = UniqueComponent<gv>.Instance.UserData.DrainTreeList;
			// The tree is matched on SelectDataDrainType plus one, while InitializeRewardParameter
			// matches on the party's selected type value as it is.
			godExpBeforeBattle = (int)drainTreeList.Find (node => 
				node.DataDrainId == UniqueComponent<gv>.Instance.SelectDataDrainType + 1).DrainPoint;
		}

		public void InitializeRewardParameter (int GoldAddBase, int GoldNow,
		                                       int YellSenderNum, Constant.ResultRank ResultTotalRank,
		                                       List<CharacterFriendly> FriendList)
		{
			if (!BattleOptionSetting.Instance.IsCommunication) {
				return;
			}

			int goldAddBase = GoldAddBase;
			// Each yell sender adds the rounded coefficient, so 3 senders with a coefficient of
			// 2.4 give 3 × 2 = 6 bonus gold.
			int goldYellBonus = YellSenderNum * Mathf.RoundToInt (yellGoldBonusCoeff);
			int goldNow = GoldNow;
			RefGoldAddEntry.SetResultAddValue (goldNow, goldAddBase,
			                                   ResultTotalRank, goldYellBonus);

			int currentSelectGodType = (int)BattleParty.Instance.User.SelectDataDrain.Type;
			int godExpBase = WaveSetting.Instance.NowQuestData.DrainPoint;
			int godExpNow = (int)UniqueComponent<gv>.Instance.UserData.DrainTreeList.Find (
			node => node.DataDrainId == currentSelectGodType).DrainPoint;

			// Drain points get a zero bonus argument, so yells raise only the gold entry.
			RefGODExpAddEntry.SetResultAddValue (godExpNow, godExpBase, ResultTotalRank, 0); 


			string localePrefix = "Battle_Result_GODType";
			// The key is the prefix plus the type minus one, so type 2 reads
			// "Battle_Result_GODType1".
			RefGODTypeName.text = Localization.Get (localePrefix + (currentSelectGodType - 1));

			RefDataDrainLevelUpView.InitializeDataDrainLevelUpView ((int)godExpBeforeBattle, godExpBase);

			int friendListIndex = 0;
			// The running index gives each friend a slot in list order.
			foreach (var friend in FriendList) {
				RefHeartyLevelUpView.InitializeHeartyLevelUpView (friend.Id, friend.CharacterId, friend.FriendlyExp, friendListIndex);
				friendListIndex++;
			}

			UpdateLabelOffset (ResultTotalRank, YellSenderNum);
		}

		private void UpdateLabelOffset (Constant.ResultRank ResultTotalRank, int YellSenderNum)
		{
			//全滅の時はゲノタイプ获得量の表示を消す
			if (ResultTotalRank == Constant.ResultRank.WIPED) {
				// Both checks can apply, so a wiped result with no yell senders moves each row up
				// 136 units in all.
				RefGODExpAddEntry.transform.localPosition += blankLineOffset;
				RefHeartyAddEntry.transform.localPosition += blankLineOffset;
			}

			if (YellSenderNum == 0) {
				RefGODExpAddEntry.transform.localPosition += blankLineOffset;
				RefHeartyAddEntry.transform.localPosition += blankLineOffset;
			}
		}
	}
}
