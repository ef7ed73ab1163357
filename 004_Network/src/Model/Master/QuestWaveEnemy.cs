/*
 * Represents one row of the quest_wave_enemy master table, which links an enemy_id to a
 * quest_wave_id and carries twenty columns, all held as strings. Rows come in through the static
 * factory, which converts dictionary values with Convert.ToString, or through deserialize, which
 * casts Hashtable values directly after the base class has run. serialize and createTable emit the
 * same columns in the same order, and setSchema declares all of them as TEXT with id as the
 * primary key. Each column name is a literal repeated in five methods, so a rename must be made in
 * all five.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    public class QuestWaveEnemy:ModelBaseForMaster
    {
        public static class Constants
        {
            public const string TableName = "quest_wave_enemy";
        }
        public override string TableName { get { return Constants.TableName; } }
        public QuestWaveEnemy() {}
		public string Id { get; set; }
		public string QuestWaveId { get; set; }
		public string EnemyId { get; set; }
		/// <summary>
		/// The level and experience settings, EnemyLevel through EnemyExpUpSpan, are stored as
		/// text, so any arithmetic on them needs parsing first; int.TryParse reports failure for
		/// the empty string that the factory produces from a null value.
		/// </summary>
		public string EnemyLevel { get; set; }
		public string EnemyMaxLevel { get; set; }
		public string EnemyLevelUpValue { get; set; }
		public string EnemyLevelUpSpan { get; set; }
		public string EnemyBaseExp { get; set; }
		public string EnemyMaxExp { get; set; }
		public string EnemyExpUpSpan { get; set; }
		/// <summary>
		/// PositionX and PositionY are text as well; if the source holds a double, Convert.ToString
		/// formats it with the current culture, so 1.5 can come out as "1,5" where the culture uses
		/// a comma as decimal separator.
		/// </summary>
		public string PositionX { get; set; }
		public string PositionY { get; set; }
		public string FlinchingAmount { get; set; }
		public string MinDropCount { get; set; }
		/// <summary>
		/// MaxDromCount and its column max_drom_count have this exact spelling in the schema,
		/// serialize, deserialize, createTable and the factory, so all of them must change together
		/// or the column will no longer line up.
		/// </summary>
		public string MaxDromCount { get; set; }
		public string BossFlg { get; set; }
		public string ArenaPointValue { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

        /// <summary>
        /// Accepts any IDictionary&lt;string, object&gt;, so values may be boxed numbers, strings
        /// or null; an entry enemy_level = 12 becomes EnemyLevel "12", and a null value becomes an
        /// empty string.
        /// </summary>
        public static QuestWaveEnemy createQuestWaveEnemy(IDictionary<string, object> param) {
            var model = new QuestWaveEnemy();
            model.Id = Convert.ToString(param.TryGetValue("id"));
            model.QuestWaveId = Convert.ToString(param.TryGetValue("quest_wave_id"));
            model.EnemyId = Convert.ToString(param.TryGetValue("enemy_id"));
            model.EnemyLevel = Convert.ToString(param.TryGetValue("enemy_level"));
            model.EnemyMaxLevel = Convert.ToString(param.TryGetValue("enemy_max_level"));
            model.EnemyLevelUpValue = Convert.ToString(param.TryGetValue("enemy_level_up_value"));
            model.EnemyLevelUpSpan = Convert.ToString(param.TryGetValue("enemy_level_up_span"));
            model.EnemyBaseExp = Convert.ToString(param.TryGetValue("enemy_base_exp"));
            model.EnemyMaxExp = Convert.ToString(param.TryGetValue("enemy_max_exp"));
            model.EnemyExpUpSpan = Convert.ToString(param.TryGetValue("enemy_exp_up_span"));
            model.PositionX = Convert.ToString(param.TryGetValue("position_x"));
            model.PositionY = Convert.ToString(param.TryGetValue("position_y"));
            model.FlinchingAmount = Convert.ToString(param.TryGetValue("flinching_amount"));
            model.MinDropCount = Convert.ToString(param.TryGetValue("min_drop_count"));
            model.MaxDromCount = Convert.ToString(param.TryGetValue("max_drom_count"));
            model.BossFlg = Convert.ToString(param.TryGetValue("boss_flg"));
            model.ArenaPointValue = Convert.ToString(param.TryGetValue("arena_point_value"));
            model.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
            model.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
            model.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
            return model;
        }
        /// <summary>
        /// Declares twenty TEXT columns in the order serialize and createTable use; only id is
        /// marked as primary key, so quest_wave_id and enemy_id are plain text columns here.
        /// </summary>
        protected override void setSchema(List<Schema> Param) {
            var schemaList = new List<UnityLibs.Schema>();
            schemaList.Add(new UnityLibs.Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new UnityLibs.Schema("TEXT", "quest_wave_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_level"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_max_level"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_level_up_value"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_level_up_span"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_base_exp"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_max_exp"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enemy_exp_up_span"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "position_x"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "position_y"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "flinching_amount"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "min_drop_count"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "max_drom_count"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "boss_flg"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "arena_point_value"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "delete_flg"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "insert_date"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }
        /// <summary>
        /// Passes every property, null or not, as a column value to the base serializer; the column
        /// names match setSchema one for one.
        /// </summary>
        public override List<Column> serialize() {
            var Param = new List<UnityLibs.Column>();
            Param.Add(new UnityLibs.Column("id", Id));
            Param.Add(new UnityLibs.Column("quest_wave_id", QuestWaveId));
            Param.Add(new UnityLibs.Column("enemy_id", EnemyId));
            Param.Add(new UnityLibs.Column("enemy_level", EnemyLevel));
            Param.Add(new UnityLibs.Column("enemy_max_level", EnemyMaxLevel));
            Param.Add(new UnityLibs.Column("enemy_level_up_value", EnemyLevelUpValue));
            Param.Add(new UnityLibs.Column("enemy_level_up_span", EnemyLevelUpSpan));
            Param.Add(new UnityLibs.Column("enemy_base_exp", EnemyBaseExp));
            Param.Add(new UnityLibs.Column("enemy_max_exp", EnemyMaxExp));
            Param.Add(new UnityLibs.Column("enemy_exp_up_span", EnemyExpUpSpan));
            Param.Add(new UnityLibs.Column("position_x", PositionX));
            Param.Add(new UnityLibs.Column("position_y", PositionY));
            Param.Add(new UnityLibs.Column("flinching_amount", FlinchingAmount));
            Param.Add(new UnityLibs.Column("min_drop_count", MinDropCount));
            Param.Add(new UnityLibs.Column("max_drom_count", MaxDromCount));
            Param.Add(new UnityLibs.Column("boss_flg", BossFlg));
            Param.Add(new UnityLibs.Column("arena_point_value", ArenaPointValue));
            Param.Add(new UnityLibs.Column("delete_flg", DeleteFlg));
            Param.Add(new UnityLibs.Column("insert_date", InsertDate));
            Param.Add(new UnityLibs.Column("update_date", UpdateDate));
            return base.serialize(Param);
        }
        /// <summary>
        /// Unlike the factory, this path does no conversion: a key absent from the Hashtable leaves
        /// its property null, and a stored non-string value such as a boxed long throws
        /// InvalidCastException at that line, with the properties above it already assigned.
        /// </summary>
        public override void deserialize(Hashtable param) {
            base.deserialize(param);
            Id = (string)param["id"];
            QuestWaveId = (string)param["quest_wave_id"];
            EnemyId = (string)param["enemy_id"];
            EnemyLevel = (string)param["enemy_level"];
            EnemyMaxLevel = (string)param["enemy_max_level"];
            EnemyLevelUpValue = (string)param["enemy_level_up_value"];
            EnemyLevelUpSpan = (string)param["enemy_level_up_span"];
            EnemyBaseExp = (string)param["enemy_base_exp"];
            EnemyMaxExp = (string)param["enemy_max_exp"];
            EnemyExpUpSpan = (string)param["enemy_exp_up_span"];
            PositionX = (string)param["position_x"];
            PositionY = (string)param["position_y"];
            FlinchingAmount = (string)param["flinching_amount"];
            MinDropCount = (string)param["min_drop_count"];
            MaxDromCount = (string)param["max_drom_count"];
            BossFlg = (string)param["boss_flg"];
            ArenaPointValue = (string)param["arena_point_value"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
		/// <summary>
		/// Builds a new dictionary keyed by the same names the factory reads, so
		/// createQuestWaveEnemy can take the result as its input; null properties stay null in the
		/// dictionary.
		/// </summary>
		public Dictionary<string, object> createTable() {
            var dict = new Dictionary<string, object>();
            dict.Add("id", Id);
            dict.Add("quest_wave_id", QuestWaveId);
            dict.Add("enemy_id", EnemyId);
            dict.Add("enemy_level", EnemyLevel);
            dict.Add("enemy_max_level", EnemyMaxLevel);
            dict.Add("enemy_level_up_value", EnemyLevelUpValue);
            dict.Add("enemy_level_up_span", EnemyLevelUpSpan);
            dict.Add("enemy_base_exp", EnemyBaseExp);
            dict.Add("enemy_max_exp", EnemyMaxExp);
            dict.Add("enemy_exp_up_span", EnemyExpUpSpan);
            dict.Add("position_x", PositionX);
            dict.Add("position_y", PositionY);
            dict.Add("flinching_amount", FlinchingAmount);
            dict.Add("min_drop_count", MinDropCount);
            dict.Add("max_drom_count", MaxDromCount);
            dict.Add("boss_flg", BossFlg);
            dict.Add("arena_point_value", ArenaPointValue);
            dict.Add("delete_flg", DeleteFlg);
            dict.Add("insert_date", InsertDate);
            dict.Add("update_date", UpdateDate);
            return dict;
        }
	}
}
