using System.Collections;
using System.Collections.Generic;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Sends the end of a single battle to the server (RequestHelper.SingleBattleEndBattle, the
	/// payload built by BattleEndRequestHelper and the score) once the score's ranks are worked
	/// out, and hands the reply (or the error code) to the listener.
	/// </summary>
	public class SingleBattleEndRequestor : MonoBehaviour, SingleBattleEndBattleListener.IEventListener
	{
		/// <summary>Hears how the battle-end request went.</summary>
		public interface ISingleBattleEndEventListener
		{
			void OnSucceed(RequestData response);

			void OnFailed(string errorCode);
		}

		/// <summary>What was sent, and the server's reply once it has come.</summary>
		public class RequestData
		{
			public string battleId;
			public string questSceneId;
			public string userDrainTreeId;
			public string resultRank;
			public string clearTime;
			public string comboCount;
			public string rengekiCount;
			public string dataDrainCount;
			public string restHp;
			public string userDamage;
			public string enemyDamage;
			public string attackCount;
			public string superiorityCount;
			public string resultScore;
			public List<SingleBattleEndBattleEnemy> enemy;
			public string baseExp;
			public string exp;
			public string gold;
			public List<SingleBattleEndBattleParty> party;
			public List<SingleBattleEndBattleSkill> skill;
			public List<SingleBattleEndBattleDrop> drop;
			public string battleResult;
			public List<SingleBattleEndBattleFinishInfo> finishInfo;
			public SingleBattleEndBattleResponse singleBattleEndResponse;
		}

		private ISingleBattleEndEventListener listener;
		private RequestData requestData;

		public void Request(ISingleBattleEndEventListener listener)
		{
			this.listener = listener;
			StartCoroutine(RequestBattleEndAPI());
		}

		private IEnumerator RequestBattleEndAPI()
		{
			var score = GameScoreSetting.Instance;
			yield return StartCoroutine(score.CalcSingleBattleScoreRank());

			requestData = CreateRequestData();
			RequestHelper.SingleBattleEndBattle(this, requestData.battleId, requestData.questSceneId, requestData.userDrainTreeId,
				requestData.resultRank, requestData.clearTime, requestData.comboCount, requestData.rengekiCount, requestData.dataDrainCount,
				requestData.restHp, requestData.userDamage, requestData.enemyDamage, requestData.attackCount, requestData.superiorityCount,
				requestData.resultScore, requestData.enemy, requestData.baseExp, requestData.exp, requestData.gold, requestData.party,
				requestData.skill, requestData.drop, requestData.battleResult, requestData.finishInfo, "0", string.Empty, string.Empty,
				string.Empty);
		}

		/// <summary>The request of the battle as it stands: score, drops, experience and gold.</summary>
		private RequestData CreateRequestData()
		{
			var score = GameScoreSetting.Instance;
			var party = BattleParty.Instance;
			var dropped = party.DroppedItem;
			// A lost battle brings nothing home.
			if (!party.IsSuccessBattle)
			{
				dropped.Clear();
			}
			var user = UniqueComponent<gv>.Instance;
			var drainTree = user.UserData.DrainTreeList != null ? user.UserData.DrainTreeList.Find(tree => tree.DataDrainId == user.SelectDataDrainType + 1) : null;

			var data = new RequestData();
			data.battleId = BattleStartup.BattleId;
			data.questSceneId = WaveSetting.Instance.NowQuestData.QuestSceneId.ToString();
			data.userDrainTreeId = drainTree != null ? drainTree.Id.ToString() : "0";
			data.resultRank = score.ScoreRank.ToString();
			data.clearTime = ((int)score.ClearTimeSecond).ToString();
			data.comboCount = score.HitCount.ToString();
			data.rengekiCount = score.RengekiMaxCount.ToString();
			data.dataDrainCount = score.DataDrainCount.ToString();
			data.restHp = score.RestHp.ToString();
			data.userDamage = score.TakeDamageTotal.ToString();
			data.enemyDamage = score.GiveDamageTotal.ToString();
			data.attackCount = score.GiveDamageCount.ToString();
			data.superiorityCount = score.SuperiorityCount.ToString();
			data.resultScore = score.Score.ToString();
			data.enemy = new List<SingleBattleEndBattleEnemy>();
			foreach (var beaten in score.EnemyIdDictionary)
			{
				data.enemy.Add(new SingleBattleEndBattleEnemy(beaten.Key, beaten.Value));
			}
			data.baseExp = dropped.Experience.ToString();
			data.exp = BattleEndRequestHelper.GetBattleExp(dropped.Experience).ToString();
			data.gold = BattleEndRequestHelper.GetBattleGold(dropped.Gold).ToString();
			data.party = BattleEndRequestHelper.GetSingleBattlePartyExpList<SingleBattleEndBattleParty>(dropped.Experience);
			data.skill = new List<SingleBattleEndBattleSkill>(score.ExecutedSkillList);
			data.drop = dropped.Items.ConvertAll(item => BattleEndRequestHelper.GetBattleDrop<SingleBattleEndBattleDrop>(
				(long)BattleEndRequestHelper.ConvItemCategory(item.Category), 0, item.Id, item.Count));
			data.battleResult = BattleEndRequestHelper.GetRequestBattleResult();
			data.finishInfo = new List<SingleBattleEndBattleFinishInfo>(score.FinishInfoList);
			return data;
		}

		public void OnSingleBattleEndBattle(SingleBattleEndBattleResponse response)
		{
			requestData.singleBattleEndResponse = response;
			if (listener != null)
			{
				listener.OnSucceed(requestData);
			}
		}

		public void OnSingleBattleEndBattleFailed(string errorCode)
		{
			if (listener != null)
			{
				listener.OnFailed(errorCode);
			}
		}
	}
}
