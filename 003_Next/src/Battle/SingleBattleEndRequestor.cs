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
		public class RequestData : RequestDataBase
		{
			public List<SingleBattleEndBattleEnemy> enemy;
			public List<SingleBattleEndBattleParty> party;
			public List<SingleBattleEndBattleSkill> skill;
			public List<SingleBattleEndBattleDrop> drop;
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
				requestData.resultRank, requestData.clearTime, requestData.comboCount, requestData.rengekiMaxCount, requestData.dataDrainCount,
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

			var data = new RequestData();
			BattleEndRequestor.SetCommonRequestData(data);
			data.enemy = new List<SingleBattleEndBattleEnemy>();
			foreach (var beaten in score.EnemyIdDictionary)
			{
				data.enemy.Add(new SingleBattleEndBattleEnemy(beaten.Key, beaten.Value));
			}
			data.party = BattleEndRequestHelper.GetSingleBattlePartyExpList<SingleBattleEndBattleParty>(dropped.Experience);
			data.skill = new List<SingleBattleEndBattleSkill>(score.ExecutedSkillList);
			data.drop = dropped.Items.ConvertAll(item => BattleEndRequestHelper.GetBattleDrop<SingleBattleEndBattleDrop>(
				(long)BattleEndRequestHelper.ConvItemCategory(item.Category), 0, item.Id, item.Count));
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
