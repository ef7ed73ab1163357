/*
 * Holds one row of arena_rank (group number, names, total arena points, ranking number, bonus rate
 * and points, battle background) and converts it between a key/value map, a table schema, a column
 * list, a Hashtable and a dictionary. The twelve column names appear in all five methods and have
 * to change together. Numeric-looking fields such as total_arena_point, ranking_no and bonus_rate
 * are stored as text, so comparing them as strings puts "10" before "9"; parse them before sorting
 * or doing arithmetic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ArenaRank : ModelBaseForMaster
    {
        /// <summary>
        /// Must stay equal to the literal in the TableName override; neither is derived from the
        /// other.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "arena_rank";
        }
        public override string TableName { get { return "arena_rank"; } }
        /// <summary>
		/// ID
		/// </summary>
	    public string Id { get; set; }
        /// <summary>
        /// グループ番号
		/// </summary>
	    public string GroupNo { get; set; }
        /// <summary>
		/// ランク名
		/// </summary>
	    public string Name { get; set; }
        /// <summary>
		/// ランクサブ名
		/// </summary>
	    public string SubName { get; set; }
        /// <summary>
		/// トータルポイント
		/// </summary>
	    public string TotalArenaPoint { get; set; }
        /// <summary>
		/// ランクNo
		/// </summary>
	    public string RankingNo { get; set; }
        /// <summary>
		/// ランクボーナスレート
		/// </summary>
	    public string BonusRate { get; set; }
        /// <summary>
		/// ランクボーナスポイント
		/// </summary>
	    public string BonusPoint { get; set; }
        /// <summary>
		/// バトル背景
		/// </summary>
	    public string BattleBackgroundId { get; set; }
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
		/// ArenaRankを作る
		/// </summary>
		public static ArenaRank createArenaRank(IDictionary<string, object> param)
        {
            // Each value is found by its snake_case key and converted with Convert.ToString, so a
            // ranking_no of 3 given as a number becomes "3" and a fractional bonus rate becomes
            // its text form.
            var result = new ArenaRank();
            result.Id = System.Convert.ToString(param.TryGetValue("id"));
            result.GroupNo = System.Convert.ToString(param.TryGetValue("group_no"));
            result.Name = System.Convert.ToString(param.TryGetValue("name"));
            result.SubName = System.Convert.ToString(param.TryGetValue("sub_name"));
            result.TotalArenaPoint = System.Convert.ToString(param.TryGetValue("total_arena_point"));
            result.RankingNo = System.Convert.ToString(param.TryGetValue("ranking_no"));
            result.BonusRate = System.Convert.ToString(param.TryGetValue("bonus_rate"));
            result.BonusPoint = System.Convert.ToString(param.TryGetValue("bonus_point"));
            result.BattleBackgroundId = System.Convert.ToString(param.TryGetValue("battle_background_id"));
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
            // id is the only primary key column; group_no, ranking_no and the bonus columns are
            // all TEXT.
            schema.Add(new Schema(Schema.DataType.TEXT, "id", Schema.Attribute.Primary_Key));
            schema.Add(new Schema(Schema.DataType.TEXT, "group_no"));
            schema.Add(new Schema(Schema.DataType.TEXT, "name"));
            schema.Add(new Schema(Schema.DataType.TEXT, "sub_name"));
            schema.Add(new Schema(Schema.DataType.TEXT, "total_arena_point"));
            schema.Add(new Schema(Schema.DataType.TEXT, "ranking_no"));
            schema.Add(new Schema(Schema.DataType.TEXT, "bonus_rate"));
            schema.Add(new Schema(Schema.DataType.TEXT, "bonus_point"));
            schema.Add(new Schema(Schema.DataType.TEXT, "battle_background_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "delete_flg"));
            schema.Add(new Schema(Schema.DataType.TEXT, "insert_date"));
            schema.Add(new Schema(Schema.DataType.TEXT, "update_date"));
			base.setSchema(schema);
		}
		
		/// <summary>
		/// Builds the column list in schema order and passes it to the base serialize, returning
		/// its result.
		/// </summary>
		public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id));
            columns.Add(new Column("group_no", GroupNo));
            columns.Add(new Column("name", Name));
            columns.Add(new Column("sub_name", SubName));
            columns.Add(new Column("total_arena_point", TotalArenaPoint));
            columns.Add(new Column("ranking_no", RankingNo));
            columns.Add(new Column("bonus_rate", BonusRate));
            columns.Add(new Column("bonus_point", BonusPoint));
            columns.Add(new Column("battle_background_id", BattleBackgroundId));
            columns.Add(new Column("delete_flg", DeleteFlg));
            columns.Add(new Column("insert_date", InsertDate));
            columns.Add(new Column("update_date", UpdateDate));

            return base.serialize(columns);
        }

		/// <summary>
		/// The base class reads the hashtable first; each property is then cast from it directly,
		/// so a missing key leaves the property null, while a non-string value, for example a
		/// numeric bonus_rate, throws InvalidCastException instead of being converted.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize (param);
			Id  = (string) param["id"];
            GroupNo = (string)param["group_no"];
            Name  = (string) param["name"];
            SubName  = (string) param["sub_name"];
            TotalArenaPoint  = (string) param["total_arena_point"];
            RankingNo  = (string) param["ranking_no"];
            BonusRate  = (string) param["bonus_rate"];
            BonusPoint  = (string) param["bonus_point"];
            BattleBackgroundId  = (string) param["battle_background_id"];
            DeleteFlg  = (string) param["delete_flg"];
            InsertDate  = (string) param["insert_date"];
            UpdateDate  = (string) param["update_date"];

		}

        /// <summary>
        /// Returns a new dictionary using the schema's column names; every key is a distinct
        /// literal, so Add never throws, and null properties are kept as null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("id", this.Id);
            paramDict.Add("group_no", this.GroupNo);
            paramDict.Add("name", this.Name);
            paramDict.Add("sub_name", this.SubName);
            paramDict.Add("total_arena_point", this.TotalArenaPoint);
            paramDict.Add("ranking_no", this.RankingNo);
            paramDict.Add("bonus_rate", this.BonusRate);
            paramDict.Add("bonus_point", this.BonusPoint);
            paramDict.Add("battle_background_id", this.BattleBackgroundId);
            paramDict.Add("delete_flg", this.DeleteFlg);
            paramDict.Add("insert_date", this.InsertDate);
            paramDict.Add("update_date", this.UpdateDate);

            return paramDict;
        }
    }
}
