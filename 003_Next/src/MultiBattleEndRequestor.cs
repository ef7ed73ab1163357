/*
 * Builds and sends the end-of-battle report for a connection multiplayer battle, then passes the
 * result to a listener. Request stores the listener and starts the RequestBattleEndAPI coroutine
 * on PhaseManager. The coroutine settles the clear time and score rank, fills battleEndRequestData
 * through SetRequestData, leaves the realtime room, runs the multi-battle mission analysis and
 * only then calls the server. The server answers through OnMultiBattleEndBattle or
 * OnMultiBattleEndBattleFailed, which read the same battleEndRequestData object, so SetRequestData
 * must have run before any answer arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bellero;

namespace Next
{
	/// <summary>
	/// コネクションマルチ：Api.MultiBattleEndBattle API を実行する BattleEndRequestor.
	/// </summary>
	public class MultiBattleEndRequestor : BattleEndRequestor, RealtimeCommunication.Battle.ILeaveRoomListener, Network.MultiBattleEndBattleListener.IEventListener
	{
		/// <summary>
		/// 戦闘終了時送信するデータ
		/// </summary>
		private RequestData battleEndRequestData = null;
		/// <summary>
		/// リスナー
		/// </summary>
		private IMultiBattleEndEventListener listener = null;
		
		/// <summary>
		/// マルチ：戦闘終了時に送信するデータ
		/// </summary>
		public class RequestData : RequestDataBase
		{
			public string roomId = null;
			public string isGuest = null;
			public List<Network.MultiBattleEndBattleEnemy> enemy = null;
			public List<Network.MultiBattleEndBattleParty> party = null;
			public List<Network.MultiBattleEndBattleSkill> skillList = null;
			public List<Network.MultiBattleEndBattleFinishInfo> finishInfoList = null;
			/// <summary>
			/// Stays null while the request is built; it is filled only when the server call
			/// succeeds, just before the listener gets this object.
			/// </summary>
			public Network.MultiBattleEndBattleResponse multiBattleEndResponse = null;
			public List<Network.MultiBattleEndBattleDrop> drop = null;
		}
		
		/// <summary>
		/// 通信正常終了時呼び出されるメソッド
		/// </summary>
		/// <param name="response">レスポンスデータ</param>
		public void OnMultiBattleEndBattle(Network.MultiBattleEndBattleResponse response)
		{
			// The response is attached to the same RequestData that was sent, so the listener gets
			// both the values sent and the server's answer in one object.
			this.battleEndRequestData.multiBattleEndResponse = response;
			// The drop list is rebuilt from the response's DropDataList; whatever drop held before
			// is replaced.
			this.battleEndRequestData.drop = BattleEndRequestHelper.GetBattleDropList<Network.MultiBattleEndBattleDrop>(this.battleEndRequestData.multiBattleEndResponse.DropDataList);
			// With no listener, the response is still stored but nobody is told.
			if (this.listener != null)
            {
				this.listener.OnSucceed(this.battleEndRequestData);
			}
		}
		
		/// <summary>
		/// 通信失敗時呼び出されるメソッド
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		public void OnMultiBattleEndBattleFailed(string errorCode)
		{
			// The two codes listed below force the maintenance transition, and the listener is not
			// told about them; any other code goes to the listener's OnFailed.
			switch (errorCode)
			{
				// 対人戦ルーム異常.
				case "N3299":
					// 強制保守遷移.
					PhaseManager.Instance.PhaseProcedure.OnMultiBattleMaintenance();
					break;
				// 対人戦闘データ不整合.
				case "N3499":
					// 強制保守遷移.
					PhaseManager.Instance.PhaseProcedure.OnMultiBattleMaintenance();
					break;
				default:
					// 任意のエラー処理.
					if (this.listener != null)
					{
						this.listener.OnFailed(errorCode);
					}
					break;
			}
		}

		/// <summary>
		/// BattleEndRequest終了時に呼び出されるメソッド.
		/// </summary>
		public void OnEndProcess() {
		}

		/// <summary>
		/// Request クエストAPIを叩く処理の起点
		/// </summary>
		/// <param name="listener">リスナー.</param>
		public void Request(IMultiBattleEndEventListener listener) {
			// The listener must be stored before the coroutine starts, because the network
			// callbacks read this field.
			this.listener = listener;
			PhaseManager phaseManager = PhaseManager.Instance;
			// The coroutine runs on PhaseManager, so its steps happen over later frames and
			// Request returns at once.
			phaseManager.StartCoroutine(this.RequestBattleEndAPI<RequestData>());
		}

		/// <summary>
		/// 送信データの設定.
		/// </summary>
		/// <returns>通信するクエストAPI情報</returns>
		protected override RequestDataBase SetRequestData<T>()
		{
			// The base class fills the common fields; the lines below add or overwrite the
			// multiplayer ones on the same object, which is also kept in the field for the
			// callbacks.
			this.battleEndRequestData = base.SetRequestData<RequestData>() as RequestData;

			this.battleEndRequestData.clearTime = GameScoreSetting.Instance.ClearTimeSecond.ToString();
			this.battleEndRequestData.roomId = MultiBattleParty.Instance.RoomId.ToString();
			this.battleEndRequestData.questSceneId = UniqueComponent<gv>.Instance.SelectQuestScene.Id.ToString();
			// Gives "0" when no multi-battle room is selected and "1" when one is.
			this.battleEndRequestData.isGuest = (UniqueComponent<gv>.Instance.SelectMultiBattleRoom == null)? "0" : "1";

			// ドロップ（コイン／宝箱／武器）
			BattleDroppedItemCollection battleDroppedItem = null;
			switch (BattleOptionSetting.Instance.BattleType)
			{
				case Constant.BattleType.Single:
					battleDroppedItem = SingleBattleParty.Instance.DroppedItem;
					break;
				case Constant.BattleType.Arena:
					battleDroppedItem = ArenaBattleParty.Instance.DroppedItem;
					break;
				case Constant.BattleType.Multi:
					battleDroppedItem = MultiBattleParty.Instance.DroppedItem;
					break;
			}
			// On a lost battle the drops are cleared before the experience is read, so the party
			// experience comes from the cleared collection.
			if (BattleParty.Instance.IsSuccessBattle == false)
			{
				battleDroppedItem.Clear();
			}
			int experience = battleDroppedItem.Experience;
			
			// エネミー
			this.battleEndRequestData.enemy = new List<Network.MultiBattleEndBattleEnemy>();
			// Adds one enemy entry for each dictionary pair, passing the key and then the value.
			foreach (var enemySetting in GameScoreSetting.Instance.EnemyIdDictionary)
			{
				var wk = new Network.MultiBattleEndBattleEnemy(enemySetting.Key, enemySetting.Value);
				this.battleEndRequestData.enemy.Add(wk);
			}

			// パーティー
			this.battleEndRequestData.party = BattleEndRequestHelper.GetSingleBattlePartyExpList<Network.MultiBattleEndBattleParty>(experience);

			// ドロップ dropDischarge
			this.battleEndRequestData.dropDischarge = this.GetMultiBattleDropItemList(MultiBattleParty.Instance.DroppedItem);

			// スキル情報（回数）
			this.battleEndRequestData.skillList = new List<Network.MultiBattleEndBattleSkill>();
			// Each executed-skill record has the single-battle type, so its id, count and success
			// count are copied into a new multi-battle record.
			foreach (Network.SingleBattleEndBattleSkill executedSkill in GameScoreSetting.Instance.ExecutedSkillList)
			{
				Network.MultiBattleEndBattleSkill multiBattleEndBattleSkill = new Network.MultiBattleEndBattleSkill();
				multiBattleEndBattleSkill.SkillId = executedSkill.SkillId;
				multiBattleEndBattleSkill.Count = executedSkill.Count;
				multiBattleEndBattleSkill.SuccessCount = executedSkill.SuccessCount;
				this.battleEndRequestData.skillList.Add(multiBattleEndBattleSkill);
			}

			// フィニッシュ情報
			this.battleEndRequestData.finishInfoList = new List<Network.MultiBattleEndBattleFinishInfo>();
			// Finish records are copied field by field from the single-battle type into the
			// multi-battle type, keeping their order.
			foreach (Network.SingleBattleEndBattleFinishInfo finishInfo in GameScoreSetting.Instance.FinishInfoList)
			{
				Network.MultiBattleEndBattleFinishInfo multiFinishInfo = new Network.MultiBattleEndBattleFinishInfo();
				multiFinishInfo.SkillId = finishInfo.SkillId;
				multiFinishInfo.FinishType = finishInfo.FinishType;
				multiFinishInfo.EnemyId = finishInfo.EnemyId;
				multiFinishInfo.WeaponType = finishInfo.WeaponType;
				this.battleEndRequestData.finishInfoList.Add(multiFinishInfo);
			}

			// continueCount
			this.battleEndRequestData.continueCount = GameScoreSetting.Instance.ContinueCount.ToString();
			
			return this.battleEndRequestData;
		}

		/// <summary>
		/// クエスト終了APIを実行する.
		/// </summary>
		/// <returns>コルーチン用型</returns>
		/// <typeparam name="T">使用するリクエスト</typeparam>
		protected override IEnumerator RequestBattleEndAPI<T>()
		{
			// A positive fixed clear time replaces the measured one; for example 120 sets
			// ClearTimeSecond to 120f, which is later sent as the string "120" and passed to the
			// mission analysis as 120.
			if (GameScoreSetting.Instance.MultiBattleFixedClearTime > 0)
			{
				GameScoreSetting.Instance.ClearTimeSecond = (float)GameScoreSetting.Instance.MultiBattleFixedClearTime;
			}
			// Each frame in which MoveNext returns true yields once, so the score-rank step
			// finishes before the request data, including resultRank, is built.
			while (GameScoreSetting.Instance.CalcSingleBattleScoreRank().MoveNext())
			{
				yield return null;
			}

			// *********************************************************************
			// ユーザ撃破ミッションの集計処理
			// *********************************************************************
			this.battleEndRequestData = this.SetRequestData<RequestData>() as RequestData;
			this.RequestBattleEndAPI<T>();

			// マルチの通信を切断
			RealtimeCommunication.Battle.Methods.LeaveRoom(this);

			// The server request is made inside the callback given here, so it is sent only after
			// the mission analysis calls that callback, and it uses the finish list built above.
			MissionHelper.AnalysisMultiBattle(
				UniqueComponent<gv>.Instance.SelectQuestScene.Id,
				(long)GameScoreSetting.Instance.ClearTimeSecond,
				GameScoreSetting.Instance.HitCount,
				GameScoreSetting.Instance.TakeDamageTotal,
				GameScoreSetting.Instance.DataDrainCount,
				this.battleEndRequestData.finishInfoList,
				() => {
					// This object is the response listener, so the outcome comes back to
					// OnMultiBattleEndBattle or OnMultiBattleEndBattleFailed.
					Network.RequestHelper.MultiBattleEndBattle(this, this.battleEndRequestData.battleId, this.battleEndRequestData.roomId, this.battleEndRequestData.questSceneId,
							this.battleEndRequestData.isGuest, this.battleEndRequestData.userDrainTreeId, this.battleEndRequestData.battleResult, this.battleEndRequestData.resultRank, 
							this.battleEndRequestData.clearTime, this.battleEndRequestData.comboCount, this.battleEndRequestData.rengekiMaxCount, this.battleEndRequestData.rengekiTotalCount,
							this.battleEndRequestData.dataDrainCount, this.battleEndRequestData.dataDrainCount, this.battleEndRequestData.restHp, this.battleEndRequestData.userDamage,
							this.battleEndRequestData.enemyDamage, this.battleEndRequestData.attackCount, this.battleEndRequestData.superiorityCount, this.battleEndRequestData.resultScore,
							this.battleEndRequestData.enemy, this.battleEndRequestData.baseExp, this.battleEndRequestData.exp, this.battleEndRequestData.gold,
							this.battleEndRequestData.party, this.battleEndRequestData.skillList, this.battleEndRequestData.dropDischarge, this.battleEndRequestData.finishInfoList,
							this.battleEndRequestData.continueCount, UniqueComponent<gv>.Instance.QuestMissionClearList, new Network.RequestOption.SuppressResponseHandling());
				}
			);
		}

		/// <summary>
		/// ドロップ情報配列の取得
		/// </summary>
		/// <returns>The drop item list.</returns>
		/// <param name="dropppedItem">Dropped item.</param>
		private List<Model.DropDischarge> GetMultiBattleDropItemList(BattleDroppedItemCollection dropppedItem)
		{
			List<Model.DropDischarge> list = new List<Model.DropDischarge>();
			
			// Adds one entry per dropped item with Count always "1"; three items from the same
			// group give three entries, not one entry with count 3.
			foreach (BattleDataEnemyDrop dropItem in dropppedItem.Items)
			{
				Model.DropDischarge entration = new Model.DropDischarge();
				entration.DropDischargeGroupNo = dropItem.DropDischargeGroupNo.ToString();
				entration.Count = "1";
				list.Add(entration);
			}
			
			return list;
		}

		/// <summary>
		/// マルチ：戦闘終了APIの結果を受け取る監視インターフェース.
		/// </summary>
		public interface IMultiBattleEndEventListener
		{
			/// <summary>
			/// クエスト終了情報通信正常終了時に呼び出されるメソッド
			/// </summary>
			/// <param name="response">クエスト終了情報通信正常終了レスポンス</param>
			void OnSucceed(RequestData response);
				
			/// <summary>
			/// クエスト終了情報通信失敗時に呼び出されるメソッド
			/// </summary>
			/// <param name="errorCode">エラーコード</param>
			void OnFailed(string errorCode);
		}
	}
}
