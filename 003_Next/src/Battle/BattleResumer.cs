using System.Collections.Generic;
using Bellero;
using UnityEngine;

namespace Next.Resume
{
	/// <summary>
	/// Keeps the progress of the battle being played in PlayerPrefs, so a battle cut off (e.g. by
	/// the app closing) can go on where it stopped: the quest scene, the wave reached, the party's
	/// hit point and the hit points of the wave's enemies. Once the battle's result is saved the
	/// record no longer resumes a battle.
	/// </summary>
	public class BattleResumer : Singleton<BattleResumer, BattleResumer.Traits>
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName
			{
				get { return "BattleResumer"; }
			}
		}

		private const string PrefsKey = "BattleResume";
		private const string QuestSceneIdKey = "quest_scene_id";
		private const string WaveKey = "wave";
		private const string HitPointKey = "hp";
		private const string HitPointMaxKey = "hp_max";
		private const string EnemyHitPointKey = "enemy_hp";
		private const string ResultKey = "result";

		/// <summary>Key prefix of one unit's fields in a saved record, e.g. "Player0".</summary>
		public static string CreateKey(bool isPlayerSide, int index)
		{
			return (isPlayerSide ? "Player" : "Enemy") + index;
		}

		/// <summary>Saves the progress before the next wave starts.</summary>
		public void SaveBattle()
		{
			var record = new Dictionary<string, object>();
			record[QuestSceneIdKey] = WaveSetting.Instance.NowQuestData.QuestSceneId;
			record[WaveKey] = (long)WaveSetting.Instance.NowWaveNum;
			record[HitPointKey] = (long)BattleParty.Instance.Status.HitPoint.Value;
			record[HitPointMaxKey] = (long)BattleParty.Instance.Status.HitPoint.MaxValue;
			var enemyHitPoints = new List<object>();
			foreach (var enemy in BattleParty.Instance.GetEnemiesWithoutNull())
			{
				enemyHitPoints.Add((long)enemy.Status.HP.Value);
			}
			record[EnemyHitPointKey] = enemyHitPoints;
			Write(record);
		}

		/// <summary>Marks the saved battle as ended with its result.</summary>
		public void SaveBattleResult()
		{
			var record = Read() ?? new Dictionary<string, object>();
			record[ResultKey] = BattleEndRequestHelper.GetRequestBattleResult();
			Write(record);
		}

		/// <summary>Forgets the enemies of the saved wave, so a resume starts the wave afresh.</summary>
		public void ResetResumeWaveEnemies()
		{
			var record = Read();
			if (record != null && record.Remove(EnemyHitPointKey))
			{
				Write(record);
			}
		}

		/// <summary>
		/// Deletes the saved battle; isSave false keeps the deletion until PlayerPrefs.Save is
		/// called by someone else.
		/// </summary>
		public void Clear(bool isSave)
		{
			PlayerPrefs.DeleteKey(PrefsKey);
			if (isSave)
			{
				PlayerPrefs.Save();
			}
		}

		/// <summary>
		/// The party's hit point saved for the quest scene being played; null when there is no
		/// battle of it to resume.
		/// </summary>
		public BattlePoint LoadPlayerHitPoint()
		{
			var record = Read();
			if (record == null || record.ContainsKey(ResultKey)
				|| (long)record[QuestSceneIdKey] != WaveSetting.Instance.NowQuestData.QuestSceneId)
			{
				return null;
			}
			return new BattlePoint((int)(long)record[HitPointKey], (int)(long)record[HitPointMaxKey]);
		}

		private static Dictionary<string, object> Read()
		{
			string json = PlayerPrefs.GetString(PrefsKey, string.Empty);
			return string.IsNullOrEmpty(json) ? null : MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
		}

		private static void Write(Dictionary<string, object> record)
		{
			PlayerPrefs.SetString(PrefsKey, MiniJSON.Json.Serialize(record));
			PlayerPrefs.Save();
		}
	}
}
