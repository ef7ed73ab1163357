/*
 * Data for one quest wave and the enemies placed in it. Each wave keeps its ordinary enemies and
 * its summoned enemies in two separate lists. Each enemy entry links an enemy record with its
 * level growth, position, drop counts and experience settings.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// クエストのウェーブ
	/// </summary>
	public class BattleDataQuestWave
	{
		public long Id { get; set; }
		public string DirectionId { get; set; }
		/// <summary>ウェーブ独自のカメラ演出(DirectionId のクリップ; null は既定の演出)</summary>
		public AnimationClip DirectionAnimationClip { get; set; }
		public int BossFlag { get; set; }
		public string Name { get; set; }
		public int BgmId { get; set; }
		public string Story { get; set; }
		public List<BattleDataQuestWaveEnemy> QuestWaveEnemyList { get; set; }
		public List<BattleDataQuestWaveEnemy> QuestWaveSummonEnemyList { get; set; }

		/// <summary>
		/// Both lists start empty, so a wave with no enemies still gives callers lists to iterate
		/// instead of null.
		/// </summary>
		public BattleDataQuestWave()
		{
			QuestWaveEnemyList = new List<BattleDataQuestWaveEnemy>();
			QuestWaveSummonEnemyList = new List<BattleDataQuestWaveEnemy>();
		}
	}

	/// <summary>
	/// ウェーブに出る敵
	/// </summary>
	public class BattleDataQuestWaveEnemy
	{
		public long Id { get; set; }
		public long EnemyId { get; set; }
		public BattleDataEnemy Enemy { get; set; }
		/// <summary>
		/// Matches the Id of the wave this entry belongs to, which is how the startup code sorts
		/// enemy rows into waves.
		/// </summary>
		public long QuestWaveId { get; set; }
		public int Level { get; set; }
		public int MaxLevel { get; set; }
		public int LevelUpValue { get; set; }
		public int LevelUpSpan { get; set; }
		public int PositionX { get; set; }
		public int PositionY { get; set; }
		public int DropCountMin { get; set; }
		public int DropCountMax { get; set; }
		public int BossFlag { get; set; }
		public float FlinchingRate { get; set; }
		public int BaseExp { get; set; }
		public int MaxExp { get; set; }
		public int ExpUpSpan { get; set; }
		public bool IsSummon { get; set; }
	}
}
