/*
 * Holds one row of the quest_wave_enemy_summons master table, with every column kept as a string.
 * A row is filled in one of two ways: createQuestWaveEnemySummons reads it from a dictionary keyed
 * by column name, and deserialize reads it from a Hashtable. serialize turns the row back into
 * Column entries for base.serialize. setSchema declares the same sixteen columns as TEXT, with id
 * as the primary key. The column names are spelled out in the factory, schema, serialize and
 * deserialize, so adding or renaming a column means editing all four in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;
using Debug = UnityEngine.Debug;


namespace Model.Master
{
	/// <summary>
	/// Levels, spans, experience values, positions and the 0/1 boss flag are all stored as strings,
	/// so any code doing arithmetic or comparisons on them has to parse them first.
	/// </summary>
	public class QuestWaveEnemySummons : ModelBaseForMaster
	{
		// Fields
		// キー
		public string Id;
		// ウェーブID
		public string QuestWaveId;
		// 敵キャラID
		public string EnemyId;
		// 敵キャラレベル ※配置直後のレベル
		public string EnemyLevel;
		// 敵キャラ最大レベル
		public string EnemyMaxLevel;
		// レベル自動上昇値
		public string EnemyLevelUpValue;
		// レベル自動上昇時間
		public string EnemyLevelUpSpan;
		// 敵キャラ基礎経験値
		public string EnemyBaseExp;
		// 敵キャラ最大経験値
		public string EnemyMaxExp;
		// 経験値増加時間間隔
		public string EnemyExpUpSpan;
		// 配置位置X
		public string PositionX;
		// 配置位置Y
		public string PositionY;
		// ボスフラグ 0:ボスでない / 1:ボス
		public string BossFlg;
		// 削除フラグ
		public string DeleteFlg;
		// 登録日時
		public string InsertDate;
		// 更新日時
		public string UpdateDate;

		// Functions
		public QuestWaveEnemySummons()
		{
		}

		/// <summary>
		/// Returns the same literal as Constants.TableName below; the two must be changed together
		/// or lookups by name and by instance will disagree.
		/// </summary>
		public override string TableName { get { return "quest_wave_enemy_summons"; } }

		/// <summary>
		/// Missing or null values do not stay null: Convert.ToString turns a null from the lookup
		/// into an empty string. Each field therefore ends up as either the value's string form or
		/// "".
		/// </summary>
		public static QuestWaveEnemySummons createQuestWaveEnemySummons(IDictionary<string, object> param)
		{
			var instance = new QuestWaveEnemySummons();

			instance.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			instance.QuestWaveId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_wave_id"));
			instance.EnemyId = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_id"));
			instance.EnemyLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_level"));
			instance.EnemyMaxLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_max_level"));
			instance.EnemyLevelUpValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_level_up_value"));
			instance.EnemyLevelUpSpan = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_level_up_span"));
			instance.EnemyBaseExp = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_base_exp"));
			instance.EnemyMaxExp = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_max_exp"));
			instance.EnemyExpUpSpan = Convert.ToString(ModelsHelper.TryGetValue(param, "enemy_exp_up_span"));
			instance.PositionX = Convert.ToString(ModelsHelper.TryGetValue(param, "position_x"));
			instance.PositionY = Convert.ToString(ModelsHelper.TryGetValue(param, "position_y"));
			instance.BossFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "boss_flg"));
			instance.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return instance;
		}

		/// <summary>
		/// The incoming list is not used. A fresh list is built and handed to the base, and its
		/// column order matches the order used by serialize.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			var param = new List<Schema>();
			// id is the only column marked as primary key; every other column is a plain TEXT
			// column.
			param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT", "quest_wave_id"));
			param.Add(new Schema("TEXT", "enemy_id"));
			param.Add(new Schema("TEXT", "enemy_level"));
			param.Add(new Schema("TEXT", "enemy_max_level"));
			param.Add(new Schema("TEXT", "enemy_level_up_value"));
			param.Add(new Schema("TEXT", "enemy_level_up_span"));
			param.Add(new Schema("TEXT", "enemy_base_exp"));
			param.Add(new Schema("TEXT", "enemy_max_exp"));
			param.Add(new Schema("TEXT", "enemy_exp_up_span"));
			param.Add(new Schema("TEXT", "position_x"));
			param.Add(new Schema("TEXT", "position_y"));
			param.Add(new Schema("TEXT", "boss_flg"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema (param);
		}

		/// <summary>
		/// Emits the columns in the same order as setSchema and returns whatever base.serialize
		/// builds from them.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> param = new List<UnityLibs.Column>();
			param.Add(new Column("id", this.Id));
			param.Add(new Column("quest_wave_id", this.QuestWaveId));
			param.Add(new Column("enemy_id", this.EnemyId));
			param.Add(new Column("enemy_level", this.EnemyLevel));
			param.Add(new Column("enemy_max_level", this.EnemyMaxLevel));
			param.Add(new Column("enemy_level_up_value", this.EnemyLevelUpValue));
			param.Add(new Column("enemy_level_up_span", this.EnemyLevelUpSpan));
			param.Add(new Column("enemy_base_exp", this.EnemyBaseExp));
			param.Add(new Column("enemy_max_exp", this.EnemyMaxExp));
			param.Add(new Column("enemy_exp_up_span", this.EnemyExpUpSpan));
			param.Add(new Column("position_x", this.PositionX));
			param.Add(new Column("position_y", this.PositionY));
			param.Add(new Column("boss_flg", this.BossFlg));
			param.Add(new Column("delete_flg", this.DeleteFlg));
			param.Add(new Column("insert_date", this.InsertDate));
			param.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// The base runs first, then each field is taken from the Hashtable with a direct cast. A
		/// missing key gives null here, unlike the factory's empty string. A value that is not a
		/// string, such as a boxed number, makes the cast throw InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize (param);
			this.Id = (string)param["id"];
			this.QuestWaveId = (string)param["quest_wave_id"];
			this.EnemyId = (string)param["enemy_id"];
			this.EnemyLevel = (string)param["enemy_level"];
			this.EnemyMaxLevel = (string)param["enemy_max_level"];
			this.EnemyLevelUpValue = (string)param["enemy_level_up_value"];
			this.EnemyLevelUpSpan = (string)param["enemy_level_up_span"];
			this.EnemyBaseExp = (string)param["enemy_base_exp"];
			this.EnemyMaxExp = (string)param["enemy_max_exp"];
			this.EnemyExpUpSpan = (string)param["enemy_exp_up_span"];
			this.PositionX = (string)param["position_x"];
			this.PositionY = (string)param["position_y"];
			this.BossFlg = (string)param["boss_flg"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// A compile-time constant, so the table name can be used where no instance exists, for
		/// example in attribute arguments or switch cases.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "quest_wave_enemy_summons";
		}
	}

}
