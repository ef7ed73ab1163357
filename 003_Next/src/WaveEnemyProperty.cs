/*
 * Holds one enemy's per-wave properties on its GameObject. These cover master data, boss and exit
 * flags, the action schedule, skill cooldown and delay state, drop lists, experience values and
 * the current action. Other battle code reads and writes the members directly; the only computed
 * one is IsDamageDrop, which needs DamageDropItems assigned before it is read. ScriptValue exposes
 * a string-keyed dictionary of CheckedValue entries that starts empty.
 */
using Next.AntiCheatSystem;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// バトルのシステムで扱う敵属性情報
	/// 戦術情報からウェーブ情報によって変更された値を保持する
	/// </summary>
	public class WaveEnemyProperty : MonoBehaviour
	{
		/// <summary>
		/// Four integer stats used for experience calculation; an instance with all zeros is
		/// created with each property object.
		/// </summary>
		public class ExperienceParameter
		{
			public int HP;
			public int Atk;
			public int Def;
			public int Spd;
		}

		/// <summary>
		/// Returns the one dictionary created with the object, so entries added through it persist.
		/// </summary>
		public Dictionary<string, CheckedValue> ScriptValue { get { return scriptValue; } }

		/// <summary>
		/// ゲーム内改竄対策用の値群.
		/// </summary>
		private Dictionary<string, CheckedValue> scriptValue = new Dictionary<string, CheckedValue>();

		/// <summary>経験値計算用パラメータ</summary>
		private ExperienceParameter experienceParameter = new ExperienceParameter();

		/// <summary>通常技の範囲</summary>
		private Constant.SkillRange normalAttackRange = Constant.SkillRange.Single;

		/// <summary>ウェーブで登録される敵ID</summary>
		public long WaveEnemyId { get; set; }

		/// <summary>敵のマスターデータ</summary>
		public BattleDataEnemy MasterData { get; set; }

		/// <summary>カテゴリ</summary>
		public long Category { get; set; }

		/// <summary>敵種</summary>
		public Constant.EnemyType Type { get; set; }

		/// <summary>ボスモード</summary>
		public bool IsBoss { get; set; }

		/// <summary>行動スケジュールリスト</summary>
		public List<BattleDataEnemyPatternSequence> ScheduleList { get; set; }

		/// <summary>スタートポジションX</summary>
		public float StartPosX { get; set; }

		/// <summary>スタートポジションZ</summary>
		public float StartPosZ { get; set; }

		/// <summary>スキルのクールダウンターン</summary>
		public int SkillCoolTurn { get; set; }

		/// <summary>スキルのクールダウンターン最大値</summary>
		public int SkillCoolTurnMax { get; set; }

		/// <summary>スキル攻撃間隔</summary>
		public float SkillDelay { get; set; }

		/// <summary>スキルの攻撃間隔モードに入っているかどうか</summary>
		public bool IsSkillDelayMode { get; set; }

		/// <summary>ダメージドロップ一覧</summary>
		public List<BattleDataEnemyDrop> DamageDropItems { get; set; }

		/// <summary>死亡時ドロップ一覧</summary>
		public List<BattleDataEnemyDrop> KilledDropItems { get; set; }

		/// <summary>経験値</summary>
		public int Experience { get; set; }

		/// <summary>ダメージドロップが存在するかフラグ</summary>
		public bool IsDamageDrop { get { return DamageDropItems.Count > 0; } }

		/// <summary>持っているスキルID列</summary>
		public List<BattleDataSkill> EnemySkillSet { get; set; }

		/// <summary>敵AIタイプ</summary>
		public Constant.EnemyActionType ActionType { get; set; }

		/// <summary>通常技の範囲</summary>
		public Constant.SkillRange NormalAttackRange
		{
			// Defaults to SkillRange.Single until set.
			get { return normalAttackRange; }
			set { normalAttackRange = value; }
		}

		/// <summary>敵経験値のマスタグループ</summary>
		public int ExperienceGroupNo { get; set; }

		/// <summary>
		/// 経験値計算用パラメータ.
		/// </summary>
		public ExperienceParameter ExpParameter
		{
			// Readers get a zeroed ExperienceParameter until another one is assigned.
			get { return experienceParameter; }
			set { experienceParameter = value; }
		}

		/// <summary>狂化時間</summary>
		public float EscapeTime { get; set; }

		/// <summary>
		/// Neither has an initial value, so both stay null until assigned.
		/// </summary>
		public BattleDataEnemyAction NowAction { get; set; }
		public BattleDataSkill NextNormalSkillData { get; set; }

		/// <summary>退場持ちかどうか</summary>
		public bool IsDisapper { get; set; }

		/// <summary>退場時のエフェクト</summary>
		public string DespawnEffect { get; set; }

		/// <summary>退場までに待つ時間：クエストシルエットのウェーブが終了したあとに通常ウェーブで退場持ちのキャラクターが生成され、退場するまでの時間</summary>
		public float DespawnTime { get; set; }
	}
}
