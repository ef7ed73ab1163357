using System.Collections;
using System.Collections.Generic;
using Network;

namespace Next
{
	/// <summary>
	/// What every battle-end request sends: the battle, the scores, the experience and gold earned,
	/// the drop discharge groups won, the continues. Kinds of battle add their own fields.
	/// </summary>
	public class RequestDataBase
	{
		public string battleId;
		public string questSceneId;
		public string userDrainTreeId;
		public string battleResult;
		public string resultRank;
		public string clearTime;
		public string comboCount;
		public string rengekiMaxCount;
		public string rengekiTotalCount;
		public string dataDrainCount;
		public string restHp;
		public string userDamage;
		public string enemyDamage;
		public string attackCount;
		public string superiorityCount;
		public string resultScore;
		public string baseExp;
		public string exp;
		public string gold;
		public List<Model.DropDischarge> dropDischarge;
		public string continueCount;
	}

	/// <summary>
	/// Sends the end of a battle to the server. SetRequestData fills the common fields from the
	/// battle as it stands (score, party, dropped items); a kind of battle fills its own on top and
	/// sends its request from RequestBattleEndAPI.
	/// </summary>
	public abstract class BattleEndRequestor
	{
		protected virtual RequestDataBase SetRequestData<T>() where T : RequestDataBase, new()
		{
			var data = new T();
			SetCommonRequestData(data);
			// The player side's chain count, as the contribution points send it.
			data.rengekiTotalCount = BattleOptionSetting.Instance.AutoBattle.RengekiState[0].Count.ToString();
			data.dropDischarge = BattleEndRequestHelper.GetSingleBattleDropItemList(BattleParty.Instance.DroppedItem);
			data.continueCount = GameScoreSetting.Instance.ContinueCount.ToString();
			return data;
		}

		/// <summary>
		/// Fills the fields that every kind of battle-end request sends, the single battle's too:
		/// the battle, the scores, and the experience and gold of the dropped items.
		/// </summary>
		public static void SetCommonRequestData(RequestDataBase data)
		{
			var score = GameScoreSetting.Instance;
			var dropped = BattleParty.Instance.DroppedItem;
			var user = UniqueComponent<gv>.Instance;
			var drainTree = user.UserData.DrainTreeList != null ? user.UserData.DrainTreeList.Find(tree => tree.DataDrainId == user.SelectDataDrainType + 1) : null;

			data.battleId = BattleStartup.BattleId;
			data.questSceneId = WaveSetting.Instance.NowQuestData.QuestSceneId.ToString();
			data.userDrainTreeId = drainTree != null ? drainTree.Id.ToString() : "0";
			data.battleResult = BattleEndRequestHelper.GetRequestBattleResult();
			data.resultRank = score.ScoreRank.ToString();
			data.clearTime = ((int)score.ClearTimeSecond).ToString();
			data.comboCount = score.HitCount.ToString();
			data.rengekiMaxCount = score.RengekiMaxCount.ToString();
			data.dataDrainCount = score.DataDrainCount.ToString();
			data.restHp = score.RestHp.ToString();
			data.userDamage = score.TakeDamageTotal.ToString();
			data.enemyDamage = score.GiveDamageTotal.ToString();
			data.attackCount = score.GiveDamageCount.ToString();
			data.superiorityCount = score.SuperiorityCount.ToString();
			data.resultScore = score.Score.ToString();
			data.baseExp = dropped.Experience.ToString();
			data.exp = BattleEndRequestHelper.GetBattleExp(dropped.Experience).ToString();
			data.gold = BattleEndRequestHelper.GetBattleGold(dropped.Gold).ToString();
		}

		protected abstract IEnumerator RequestBattleEndAPI<T>() where T : RequestDataBase, new();
	}
}
