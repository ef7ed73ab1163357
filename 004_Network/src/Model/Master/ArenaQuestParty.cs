/*
 * Maps one row of the arena_quest_party master table between five shapes: a generic key/value map
 * (createArenaQuestParty), a schema for defining the local table (setSchema), a column list passed
 * to the base class (serialize), a Hashtable read back (deserialize) and a plain dictionary
 * (createTable). All five use the same seventeen snake_case column names, so adding or renaming a
 * column means changing every method together. Every value, including numeric stats such as level,
 * hp and atk, is held as a string and declared TEXT, so callers have to parse before doing any
 * arithmetic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ArenaQuestParty : ModelBaseForMaster
    {
        /// <summary>
        /// Lets other code name the table without creating an instance; the literal must stay equal
        /// to the one returned by the TableName override, since the two are written separately and
        /// nothing ties them together.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "arena_quest_party";
        }
        public override string TableName { get { return "arena_quest_party"; } }
        /// <summary>
		/// ID
		/// </summary>
	    public string Id { get; set; }
        /// <summary>
		/// アリーナクエスト
		/// </summary>
	    public string ArenaQuestId { get; set; }
        /// <summary>
		/// キャラクター
		/// </summary>
	    public string CharacterFormId { get; set; }
        /// <summary>
		/// レベル
		/// </summary>
	    public string Level { get; set; }
        /// <summary>
		/// HP
		/// </summary>
	    public string Hp { get; set; }
        /// <summary>
		/// 攻撃力
		/// </summary>
	    public string Atk { get; set; }
        /// <summary>
		/// 防御力
		/// </summary>
	    public string Def { get; set; }
        /// <summary>
		/// 魔防力
		/// </summary>
	    public string Mdef { get; set; }
        /// <summary>
		/// 速さ
		/// </summary>
	    public string Speed { get; set; }
        /// <summary>
		/// 武器
		/// </summary>
	    public string WeaponId { get; set; }
        /// <summary>
		/// 胴防具
		/// </summary>
	    public string TopArmorId { get; set; }
        /// <summary>
		/// 下半身防具
		/// </summary>
	    public string BottomArmorId { get; set; }
        /// <summary>
		/// 頭防具
		/// </summary>
	    public string HeadArmorId { get; set; }
        /// <summary>
		/// 背防具
		/// </summary>
	    public string BackArmorId { get; set; }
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
		/// ArenaQuestPartyを作る
		/// </summary>
		public static ArenaQuestParty createArenaQuestParty(IDictionary<string, object> param)
        {
            // Builds a new instance by looking up each snake_case key in the map and passing the
            // found value through Convert.ToString, so non-string values arrive as text; for
            // example a level given as the number 12 is stored as "12".
            var result = new ArenaQuestParty();
            result.Id = System.Convert.ToString(param.TryGetValue("id"));
            result.ArenaQuestId = System.Convert.ToString(param.TryGetValue("arena_quest_id"));
            result.CharacterFormId = System.Convert.ToString(param.TryGetValue("character_form_id"));
            result.Level = System.Convert.ToString(param.TryGetValue("level"));
            // Stats are not range-checked or parsed here; whatever text the map holds for hp, atk,
            // def, mdef or speed is kept as is.
            result.Hp = System.Convert.ToString(param.TryGetValue("hp"));
            result.Atk = System.Convert.ToString(param.TryGetValue("atk"));
            result.Def = System.Convert.ToString(param.TryGetValue("def"));
            result.Mdef = System.Convert.ToString(param.TryGetValue("mdef"));
            result.Speed = System.Convert.ToString(param.TryGetValue("speed"));
            result.WeaponId = System.Convert.ToString(param.TryGetValue("weapon_id"));
            result.TopArmorId = System.Convert.ToString(param.TryGetValue("top_armor_id"));
            result.BottomArmorId = System.Convert.ToString(param.TryGetValue("bottom_armor_id"));
            result.HeadArmorId = System.Convert.ToString(param.TryGetValue("head_armor_id"));
            result.BackArmorId = System.Convert.ToString(param.TryGetValue("back_armor_id"));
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
            // id is the only column marked as primary key; all other columns, numeric ones
            // included, are declared TEXT to match the string properties.
            schema.Add(new Schema(Schema.DataType.TEXT, "id", Schema.Attribute.Primary_Key));
            schema.Add(new Schema(Schema.DataType.TEXT, "arena_quest_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "character_form_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "level"));
            schema.Add(new Schema(Schema.DataType.TEXT, "hp"));
            schema.Add(new Schema(Schema.DataType.TEXT, "atk"));
            schema.Add(new Schema(Schema.DataType.TEXT, "def"));
            schema.Add(new Schema(Schema.DataType.TEXT, "mdef"));
            schema.Add(new Schema(Schema.DataType.TEXT, "speed"));
            schema.Add(new Schema(Schema.DataType.TEXT, "weapon_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "top_armor_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "bottom_armor_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "head_armor_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "back_armor_id"));
            schema.Add(new Schema(Schema.DataType.TEXT, "delete_flg"));
            schema.Add(new Schema(Schema.DataType.TEXT, "insert_date"));
            schema.Add(new Schema(Schema.DataType.TEXT, "update_date"));
			base.setSchema(schema);
		}
		
		/// <summary>
		/// Lists each property under its column name in the same order as the schema, then hands
		/// the list to the base serialize, whose result is returned unchanged.
		/// </summary>
		public override List<Column> serialize()
        {
            var columns = new List<Column>();
            columns.Add(new Column("id", Id));
            columns.Add(new Column("arena_quest_id", ArenaQuestId));
            columns.Add(new Column("character_form_id", CharacterFormId));
            columns.Add(new Column("level", Level));
            columns.Add(new Column("hp", Hp));
            columns.Add(new Column("atk", Atk));
            columns.Add(new Column("def", Def));
            columns.Add(new Column("mdef", Mdef));
            columns.Add(new Column("speed", Speed));
            columns.Add(new Column("weapon_id", WeaponId));
            columns.Add(new Column("top_armor_id", TopArmorId));
            columns.Add(new Column("bottom_armor_id", BottomArmorId));
            columns.Add(new Column("head_armor_id", HeadArmorId));
            columns.Add(new Column("back_armor_id", BackArmorId));
            columns.Add(new Column("delete_flg", DeleteFlg));
            columns.Add(new Column("insert_date", InsertDate));
            columns.Add(new Column("update_date", UpdateDate));

            return base.serialize(columns);
        }

		/// <summary>
		/// Unlike the create method, this does no conversion: a Hashtable returns null for a
		/// missing key and the (string) cast passes that null through, but a value stored as
		/// another type, such as a boxed int 5 instead of "5", throws InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			// The base class reads the hashtable first, and only then are this class's own
			// properties assigned.
			base.deserialize (param);
			Id  = (string) param["id"];
            ArenaQuestId  = (string) param["arena_quest_id"];
            CharacterFormId  = (string) param["character_form_id"];
            Level  = (string) param["level"];
            Hp  = (string) param["hp"];
            Atk  = (string) param["atk"];
            Def  = (string) param["def"];
            Mdef  = (string) param["mdef"];
            Speed  = (string) param["speed"];
            WeaponId  = (string) param["weapon_id"];
            TopArmorId  = (string) param["top_armor_id"];
            BottomArmorId  = (string) param["bottom_armor_id"];
            HeadArmorId  = (string) param["head_armor_id"];
            BackArmorId  = (string) param["back_armor_id"];
            DeleteFlg  = (string) param["delete_flg"];
            InsertDate  = (string) param["insert_date"];
            UpdateDate  = (string) param["update_date"];

		}

        /// <summary>
        /// Returns a new dictionary keyed by the same column names as the schema. Add cannot
        /// collide because every key is a distinct literal, and properties that are null are stored
        /// as null entries rather than left out.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var paramDict = new Dictionary<string, object>();
            paramDict.Add("id", this.Id);
            paramDict.Add("arena_quest_id", this.ArenaQuestId);
            paramDict.Add("character_form_id", this.CharacterFormId);
            paramDict.Add("level", this.Level);
            paramDict.Add("hp", this.Hp);
            paramDict.Add("atk", this.Atk);
            paramDict.Add("def", this.Def);
            paramDict.Add("mdef", this.Mdef);
            paramDict.Add("speed", this.Speed);
            paramDict.Add("weapon_id", this.WeaponId);
            paramDict.Add("top_armor_id", this.TopArmorId);
            paramDict.Add("bottom_armor_id", this.BottomArmorId);
            paramDict.Add("head_armor_id", this.HeadArmorId);
            paramDict.Add("back_armor_id", this.BackArmorId);
            paramDict.Add("delete_flg", this.DeleteFlg);
            paramDict.Add("insert_date", this.InsertDate);
            paramDict.Add("update_date", this.UpdateDate);

            return paramDict;
        }
    }
}
