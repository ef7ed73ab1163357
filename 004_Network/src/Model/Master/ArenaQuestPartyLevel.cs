/*
 * Holds one row of arena_quest_party_level, which links an arena quest and an arena rank to three
 * level values, and converts it between a key/value map, a table schema, a column list, a
 * Hashtable and a dictionary. The nine column names are repeated in each of those five methods and
 * must be kept in step. BaseLevel, UpLevel and MaxLevel are strings declared TEXT, so any level
 * calculation has to parse them first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ArenaQuestPartyLevel : ModelBaseForMaster
    {
        /// <summary>
        /// The literal must match the one returned by the TableName override below; they are
        /// separate strings.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "arena_quest_party_level";
        }
        public override string TableName { get { return "arena_quest_party_level"; } }
        /// <summary>
		/// ID
		/// </summary>
	    public string Id { get; set; }
        /// <summary>
		/// アリーナクエスト
		/// </summary>
	    public string ArenaQuestId { get; set; }
        /// <summary>
		/// アリーナランク
		/// </summary>
	    public string ArenaRankId { get; set; }
        /// <summary>
		/// 基準レベル
		/// </summary>
	    public string BaseLevel { get; set; }
        /// <summary>
		/// レベルアップ値
		/// </summary>
	    public string UpLevel { get; set; }
        /// <summary>
		/// 上限レベル
		/// </summary>
	    public string MaxLevel { get; set; }
        /// <summary>
		/// 削除フラグ
		/// </summary>
	    public string DeleteFlg { get; set; }
        /// <summary>
		/// 登録年月日
		/// </summary>
	    public string InsertDate { get; set; }
        /// <summary>
		/// 更新年月日
		/// </summary>
	    public string UpdateDate { get; set; }
        
        /// <summary>
		/// ArenaQuestPartyLevelを作る
		/// </summary>
		public static ArenaQuestPartyLevel createArenaQuestPartyLevel(IDictionary<string, object> param)
        {
            // Each property is looked up by its snake_case key and run through Convert.ToString,
            // so a base_level given as the number 10 is stored as the text "10".
            var result = new ArenaQuestPartyLevel();
            result.Id = System.Convert.ToString(param.TryGetValue("id"));
            result.ArenaQuestId = System.Convert.ToString(param.TryGetValue("arena_quest_id"));
            result.ArenaRankId = System.Convert.ToString(param.TryGetValue("arena_rank_id"));
            result.BaseLevel = System.Convert.ToString(param.TryGetValue("base_level"));
            result.UpLevel = System.Convert.ToString(param.TryGetValue("up_level"));
            // The three level values are copied independently; nothing here checks that base_level
            // is at most max_level.
            result.MaxLevel = System.Convert.ToString(param.TryGetValue("max_level"));
            result.DeleteFlg = System.Convert.ToString(param.TryGetValue("delete_flg"));
            result.InsertDate = System.Convert.ToString(param.TryGetValue("insert_date"));
            result.UpdateDate = System.Convert.ToString(param.TryGetValue("update_date"));
            
            return result;
        }

        /**
		 * スキーマ作成（テーブル定義時に利用）
		 */
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> schema = new List<Schema>();
            // id is the only primary key column; the level columns are TEXT like everything else.
            schema.Add(new Schema(Schema.DataType.TEXT, "id", Schema.Attribute.Primary_Key));
            schema.Add(new Schema(Schema.DataType.TEXT, "arena_quest_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "arena_rank_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "base_level"));
            schema.Add(new Schema(Schema.DataType.TEXT, "up_level"));
            schema.Add(new Schema(Schema.DataType.TEXT, "max_level"));
            schema.Add(new Schema(Schema.DataType.TEXT, "delete_flg"));
            schema.Add(new Schema(Schema.DataType.TEXT, "insert_date"));
            schema.Add(new Schema(Schema.DataType.TEXT, "update_date"));
			base.setSchema(schema);
		}
		
		/// <summary>
		/// Column order follows the schema; the list is passed to the base serialize and its result
		/// returned.
		/// </summary>
		public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id));
            columns.Add(new Column("arena_quest_id", ArenaQuestId));
            columns.Add(new Column("arena_rank_id", ArenaRankId));
            columns.Add(new Column("base_level", BaseLevel));
            columns.Add(new Column("up_level", UpLevel));
            columns.Add(new Column("max_level", MaxLevel));
            columns.Add(new Column("delete_flg", DeleteFlg));
            columns.Add(new Column("insert_date", InsertDate));
            columns.Add(new Column("update_date", UpdateDate));

            return base.serialize(columns);
        }

		/// <summary>
		/// Values are cast, not converted: a missing key gives null, while a non-string value such
		/// as a boxed int throws InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize (param);
			Id  = (string) param["id"];
            ArenaQuestId  = (string) param["arena_quest_id"];
            ArenaRankId  = (string) param["arena_rank_id"];
            BaseLevel  = (string) param["base_level"];
            UpLevel  = (string) param["up_level"];
            MaxLevel  = (string) param["max_level"];
            DeleteFlg  = (string) param["delete_flg"];
            InsertDate  = (string) param["insert_date"];
            UpdateDate  = (string) param["update_date"];

		}

        /// <summary>
        /// Same keys as the schema; null properties become null entries.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("id", this.Id);
            paramDict.Add("arena_quest_id", this.ArenaQuestId);
            paramDict.Add("arena_rank_id", this.ArenaRankId);
            paramDict.Add("base_level", this.BaseLevel);
            paramDict.Add("up_level", this.UpLevel);
            paramDict.Add("max_level", this.MaxLevel);
            paramDict.Add("delete_flg", this.DeleteFlg);
            paramDict.Add("insert_date", this.InsertDate);
            paramDict.Add("update_date", this.UpdateDate);

            return paramDict;
        }
    }
}
