using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The waves of the quest being fought and which of them is on: NextWave moves on to the next
	/// one (NowWaveEnemies is then empty once the last wave is done). CreateNowWaveEnemies puts the
	/// enemies of the current wave into the battle.
	/// </summary>
	public class WaveSetting : UniqueComponent<WaveSetting>
	{
		/// <summary>The quest scene the waves belong to.</summary>
		public class QuestData
		{
			public long QuestSceneId { get; set; }
			public string QuestAreaName { get; set; }
			/// <summary>Experience the data drain gains by clearing the quest.</summary>
			public int DrainPoint { get; set; }
		}

		private readonly List<BattleDataQuestWave> waves = new List<BattleDataQuestWave>();

		public List<BattleDataQuestWave> Waves
		{
			get { return waves; }
		}

		public QuestData NowQuestData { get; set; } = new QuestData();

		/// <summary>Index of the current wave, from 0.</summary>
		public int NowWaveNum { get; set; }

		/// <summary>The current wave; null once every wave is done.</summary>
		public BattleDataQuestWave NowWave
		{
			get { return NowWaveNum < waves.Count ? waves[NowWaveNum] : null; }
		}

		/// <summary>The enemies of the current wave; null once every wave is done.</summary>
		public List<BattleDataQuestWaveEnemy> NowWaveEnemies
		{
			get { return NowWave != null ? NowWave.QuestWaveEnemyList : null; }
		}

		public void NextWave()
		{
			++NowWaveNum;
			BattleViewData.Instance.WaveNumCurrent = System.Math.Min(NowWaveNum + 1, waves.Count);
		}

		/// <summary>
		/// Creates an enemy under parent for each enemy of the current wave, from its master
		/// record, and enters it into the battle: the wave's enemies, the auto battle and the
		/// enemy selection.
		/// </summary>
		public void CreateNowWaveEnemies(Transform parent)
		{
			var enemies = NowWaveEnemies;
			if (enemies == null)
			{
				return;
			}
			for (int i = 0; i < enemies.Count; i++)
			{
				var waveEnemy = enemies[i];
				var master = waveEnemy.Enemy;
				var status = new CharacterStatus();
				status.Index = i;
				status.IsPlayerSide = false;
				status.Name = master.Name;
				status.CharacterId = master.Id;
				status.EnemyId = master.Id;
				status.WaveEnemyId = waveEnemy.Id;
				status.IconImageId = master.IconImageId;
				status.Element = master.Element;
				status.Size = master.Size;
				status.Level = waveEnemy.Level;
				status.Power = master.Atk;
				status.Defense = master.Def;
				status.Speed = master.Speed;
				status.HP.MaxValue = master.Hp;
				status.HP.Value = master.Hp;
				status.AttackType = master.AttackType;
				status.AttackRangeType = master.AttackRangeType;
				status.FlinchingAmount.Rate = waveEnemy.FlinchingRate;
				status.ResistGroup = master.ResistGroup;

				var enemyObject = new GameObject("Enemy" + i);
				enemyObject.transform.SetParent(parent, false);
				enemyObject.transform.localPosition = new Vector3(waveEnemy.PositionX, 0f, waveEnemy.PositionY);
				enemyObject.AddComponent<BattleScheduler>().SetSchedule(master.ScheduleSet);
				var property = enemyObject.AddComponent<WaveEnemyProperty>();
				property.WaveEnemyId = waveEnemy.Id;
				property.MasterData = master;
				property.IsBoss = waveEnemy.BossFlag != 0;
				property.Experience = waveEnemy.BaseExp;
				property.DamageDropItems = new List<BattleDataEnemyDrop>();
				property.KilledDropItems = new List<BattleDataEnemyDrop>();
				property.EnemySkillSet = master.EnemySkillSet ?? new List<BattleDataSkill>();
				property.ScheduleList = master.ScheduleSet;

				var enemy = enemyObject.AddComponent<EnemyCtrl>();
				enemy.EnemyProperty = property;
				enemy.InitialPositon = enemyObject.transform.localPosition;
				enemy.ActiveTimer.ActiveTimeMax = master.ActiveTimeMax;
				enemy.Initialize(status);
				BattleStartup.SetupModel(enemy);

				BattleParty.Instance.EnemyUnits.Add(enemy);
				BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits.Add(enemy);
			}
			if (BattleUtility.Instance.EnemySelector != null && BattleParty.Instance.EnemyUnits.Count > 0)
			{
				BattleUtility.Instance.EnemySelector.SelectTarget(BattleParty.Instance.EnemyUnits[0]);
			}
		}
	}
}
