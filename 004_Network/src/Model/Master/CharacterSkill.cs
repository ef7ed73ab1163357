/*
 * Holds one row of the character_skill master table as eighteen string properties. It moves that
 * row between an IDictionary read by the static factory, a Hashtable read by deserialize, a Column
 * list built by serialize and a plain dictionary built by createTable. setSchema declares the same
 * eighteen columns as TEXT, with id as the primary key. The factory converts each value with
 * Convert.ToString while deserialize casts each value straight to string, so non-string input is
 * accepted by the first and throws in the second. The key names, including the spellings
 * special_trigering_type and special_trigering_object_id, must stay identical across all five
 * methods.
 */
using UnityEngine;
using System.Collections;
using UnityLibs;
using System.Collections.Generic;

namespace Model.Master
{
	/// <summary>
	/// Same layout as the other master models in this namespace: table name, schema, serialize and
	/// deserialize overrides, plus a factory and createTable.
	/// </summary>
	public class CharacterSkill : ModelBaseForMaster
	{		
		/// <summary>
		/// Static copy of the table name; it must stay equal to the literal in TableName.
		/// </summary>
		public static class Constants {            public const string TableName = "character_skill";
        }

		/// <summary>
		/// All eighteen properties start null.
		/// </summary>
		public CharacterSkill () : base() {      }

		/// <summary>
		/// Returns the same literal as Constants.TableName.
		/// </summary>
		public override string TableName {
			get {
				return "character_skill";
			}
		}

		// 鬩つ鬩溽胆・ｾ闌会ｿｽ・ｽ繝ｻ・ｱ謳ｾ・ｶ髦ｯ蜻域姶鬨ｾ蠅難ｽｾ闊悟現・ｺ譎冗函ｯｾ蜈ｷﾂ鬘費ｽｿ陞ｳ螟ｲ・ｽ謳ｶ逡鍋ｸ不ｼ語l髯ｦ蠕｡ﾂ・ｷ隴俄崕・ｿ・ｽ
		public string Id{get;set;}
		// 郢ｧ繝ｻ・ｽ・ｭ郢ｧ蜻茨ｽｶ貅・ｽｽ・ｩID
		public string CharacterId{get;set;}
		// 郢ｧ繝ｻ・ｽ・ｭ郢ｧ蜻茨ｽｶ裓ｱ・ｦ蜉ｱ蟯ｩ郢ｧ・ｿ郢ｧ・､郢晢ｽｫ
		public string CharacterFormId{get;set;}
		// 郢ｧ・ｹ郢ｧ蜻茨ｽｶ貅・ｽｽ・ｩID
		public string SkillId{get;set;}
		// 郢晢ｽｪ郢晢ｽｼ郢晏現・､・ｧ闕ｳ・ｭ陞ｳ螟ｲ・ｽ謳ｾ・ｶ隨倥・ﾂ竏ｽ・ｺ陷会ｽｾ陋ｻ闃ｽ・ｺ・ｦ陷牙相rー髯ｦ蠅難ｾ蜉ｱ蟯ｩ隶懶ｽｹ
		public string LeaderSkillFlg{get;set;}
		// 隨倥・ﾂ竏ｽ・ｺ闌会ｿｽ・ｽ譎擾ｿｽ・ｼ隴擾ｽｯ闔会ｿｽ・ｺ・ｦ陷牙相rー髯ｦ蠅難ｾ譎，隨倥・ﾂ竏ｵﾂ竏ｽ・ｺ闌会ｿｽ・ｽ譎冗函ｯｾ蜈ｷﾂ・ｶ闔ｨ隶灘･・ｽ・ｦ髯ｦ蠕｡・ｸ蜷ｶ繝ｻ陷ｻ蜊懶ｽｧ莨懈Β驕会ｿｽ・ｽ蜷ｶ・ｽ謇倩恷陋滂ｽ･邵ｺ・ｮ髣假ｽｷ陟募多・ｰ・ｴ陝・裸・ｩ蟲ｩ笘・・ｰｸ・ｬ雋樊☆・ｽ・ｻ陜｣蛛ｵ蟯ｩﾂ髦ｪ蠕狗ｹ晢ｿｽ
		public string Level{get;set;}
		// 隴擾ｽｷ隶告･｣繝ｻ闕ｳ・ｩ
		public string FriendlyLevel{get;set;}
		// 隨倥・ﾂ竏ｽ・ｺ陷募ｱ灘ｳｨD
		public string QuestId{get;set;}
		// 隨倥・ﾂ竏ｽ・ｺ陷会ｽｾ陋ｻ閧ｰayer髯ｦ蠕｡・ｸ蜷ｶ・ｺ蟲ｨ笘・玄・ｽ逞ｺ・｟髯ｦ蠕｡・ｸ蜷ｶ・ｺ蟲ｨ笘・・ｻｷ・ｹ陷牙梛蠎・ｸ譎擾ｿｽ・ｼ髯ｦ蠕薙・陷ｻ迢怜ｮ芽恭・ｹ・ｧ郢晁・迹郢晏干ﾂ竏ｴ竏・ｸ譎冗函ｯｾ蜈ｷ・ｿ謳ｾ・ｶ髦ｯ蜻域兜鬩穂ｻ｣諤抵ｽ｡雎シ・ｼ陜監ｹ晁・ｾ蠕｡・ｸ蜷ｶ繝ｻ陷ｻ蜊懶ｽｧ莨懈Β髯ｦ蠅難ｽ冗ｹ晢ｽ｡郢ｧ・ｿ陷ｻ訔檎ｯ・･譎冗函ｯｾ繝ｻ
		public string QuestGetFlg{get;set;}
		// 隹趣ｽｺ陷会ｽｾ陞ｳ螟ｲ・ｽ謳ｾ・ｶID
		public string SpecialSkillId{get;set;}
		// 隹趣ｽｺ陷会ｽｾ陞ｳ螟ｲ・ｽ謳ｾ・ｶ郢晢ｽｻ闕ｵ譴ｧ蜃ｽ驕会ｿｽ・ｼ髯ｦ蜊ｱ懃ｹ晄ｦ雁､奇ｽｰ豈費ｽｭ隹ｺ・ｭ陋ｹ髦ｪ蠕狗ｹ晢ｿｽ
		public string SpecialStartDate{get;set;}
		// 隹趣ｽｺ陷会ｽｾ陞ｳ螟ｲ・ｽ謳ｾ・ｶ郢晢ｽｻ陷ｻ閧ｲ‖驕会ｿｽ・ｼ髯ｦ蜊ｱ懃ｹ晄ｦ雁､奇ｽｰ豈費ｽｭ隹ｺ・ｭ陋ｹ髦ｪ蠕狗ｹ晢ｿｽ
		public string SpecialEndDate{get;set;}
		/// <summary>
		/// Held as text; no conversion to bool happens in this class, so callers compare the raw
		/// string.
		/// </summary>
		public string PermanentSpecialSkillFlg{get;set;}
		// 隹趣ｽｺ陷会ｽｾ陞ｳ螟ｲ・ｽ謳ｾ・ｶ郢晢ｽｻ郢晢ｽｪ郢ｧ・ｬ郢ｧ・､郢晁・ｽｨﾂ髯ｦ蜊ｱ{郢ｧ・ｹ隰鯉ｽｭ隲｡鬩｢ﾂ蟲ｨ笆ｲ隹趣ｽｺ陷会ｽｾ陋ｻ閧ｲ謔・味郢ｧ蜻磯・郢ｧ荵晢ｽ守ｸｺ・ｿ邵ｺ・ｵ邵ｲ・｢鬮ｱ・ｶ隨倥・ﾂ竏ｽ・ｺ陷会ｽｾ雋願・ｯｿ蟲ｨ笘・・｢隶懃､ｼﾂ・｡髴郁ｭ夲ｽｰﾂｰ髢ｭ譁絶螺髯樊ㄱ・ｲ螟奇ｽ､蠑ｱ竏郁劉闖ｴ・ｽ隹ｺ蝨暦ｽ｣諛ｶ・ｽ閧ｰayer邵ｺ・ｮ髯ｦ蜊ｱ蠍占恷・ｳ顔ｹ晢ｽｼ郢晢ｿｽ-1邵ｺ・ｯ髯・ぎ竏ｴ竏ｽﾂ・ｶ雋願・ｯｿ蟲ｨ笘・
		public string SpecialTrigeringType{get;set;}
		// 隹趣ｽｺ陷会ｽｾ陞ｳ螟ｲ・ｽ謳ｾ・ｶ郢晢ｽｻ陷ｻ閧ｲ增ｽｭ陜暦ｽｪ鬮ｱ・ｶ陜・亂・ｽ・ｦ陷ｻ閧ｲ・ｺ髦ｪ蠕狗ｹ晢ｿｽ
		public string SpecialTrigeringObjectId{get;set;}
		// 陷茨ｽｭ髯ｷ蝓溘・鬮ｯ・ｦ闕ｵ譴ｧ陋ｹ髦ｪ蠕狗ｹ晢ｿｽ
		public string DeleteFlg{get;set;}
		// 髴趣ｽｻ驍ｯ螟懷ｹｲ雋願・ｯｿ・ｽ
		public string InsertDate{get;set;}
		// 郢ｧ繝ｻ・ｲ・ｿ隶吾・ｽ・ｸ邵ｲ・ｳ隰暦ｿｽ
		public string UpdateDate{get;set;}

		/// <description>
		/// 隰費ｽｽ陋郁ｼ费ｿｽ・ｽ・ｸ
		/// </description>
		/// <return> CharacterSkill</return>
		/// <param name="param">Parameter.</param>
		public static CharacterSkill createCharacterSkill(IDictionary<string,object> param)
		{
		  // Each property below is filled from its own key, in the same order as setSchema.
		  CharacterSkill resultModel               = new CharacterSkill();
			
		  // A value of any type becomes text through Convert.ToString, for example a boxed int 3
		  // becomes "3"; if the helper yields null, the property becomes an empty string.
		  resultModel.Id                           = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
		  resultModel.CharacterId                  = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "character_id"));
		  resultModel.CharacterFormId              = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "character_form_id"));
		  resultModel.SkillId                      = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "skill_id"));
		  // The flag keeps whatever text the source had; "1" and "true" are different strings to
		  // any later comparison.
		  resultModel.LeaderSkillFlg               = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "leader_skill_flg"));
		  // level and friendly_level are text, so ordering them as strings puts "10" before "9"
		  // unless they are parsed first.
		  resultModel.Level                        = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "level"));
		  resultModel.FriendlyLevel                = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "friendly_level"));
		  resultModel.QuestId                      = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "quest_id"));
		  resultModel.QuestGetFlg                  = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "quest_get_flg"));
		  resultModel.SpecialSkillId               = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "special_skill_id"));
		  // The special start and end dates are copied as text; nothing here checks that the start
		  // precedes the end.
		  resultModel.SpecialStartDate             = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "special_start_date"));
		  resultModel.SpecialEndDate               = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "special_end_date"));
		  resultModel.PermanentSpecialSkillFlg     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "permanent_special_skill_flg"));
		  // The key is spelled special_trigering_type here and in every other method; renaming it
		  // in one place only would leave this property unmatched to its column.
		  resultModel.SpecialTrigeringType         = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "special_trigering_type"));
		  resultModel.SpecialTrigeringObjectId     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "special_trigering_object_id"));
		  resultModel.DeleteFlg                    = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
		  resultModel.InsertDate                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
		  resultModel.UpdateDate                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
		   // Returns the model without validation.
		   return resultModel;
		}

		/// <summary>
		/// Declares the eighteen columns as TEXT in the same order as serialize and createTable.
		/// </summary>
		protected override void setSchema(List<Schema> param) {            List<Schema> schemaList = new List<Schema>();
            // id is the only primary key; character_id, skill_id and the other id columns are
            // plain TEXT columns without that attribute.
            schemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new Schema("TEXT", "character_id"));
            schemaList.Add(new Schema("TEXT", "character_form_id"));
            schemaList.Add(new Schema("TEXT", "skill_id"));
            schemaList.Add(new Schema("TEXT", "leader_skill_flg"));
            schemaList.Add(new Schema("TEXT", "level"));
            schemaList.Add(new Schema("TEXT", "friendly_level"));
            schemaList.Add(new Schema("TEXT", "quest_id"));
            schemaList.Add(new Schema("TEXT", "quest_get_flg"));
            schemaList.Add(new Schema("TEXT", "special_skill_id"));
            schemaList.Add(new Schema("TEXT", "special_start_date"));
            schemaList.Add(new Schema("TEXT", "special_end_date"));
            schemaList.Add(new Schema("TEXT", "permanent_special_skill_flg"));
            schemaList.Add(new Schema("TEXT", "special_trigering_type"));
            schemaList.Add(new Schema("TEXT", "special_trigering_object_id"));
            schemaList.Add(new Schema("TEXT", "delete_flg"));
            schemaList.Add(new Schema("TEXT", "insert_date"));
            schemaList.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }

        /// <summary>
        /// Builds one Column per property, in schema order, and returns base.serialize's result for
        /// that list.
        /// </summary>
        public override List<Column> serialize()
	    {
			// Null properties go in as null values; the names here must match setSchema and
			// deserialize.
			var columns = new List<Column>();            columns.Add(new Column("id", this.Id));
            columns.Add(new Column("character_id", this.CharacterId));
            columns.Add(new Column("character_form_id", this.CharacterFormId));
            columns.Add(new Column("skill_id", this.SkillId));
            columns.Add(new Column("leader_skill_flg", this.LeaderSkillFlg));
            columns.Add(new Column("level", this.Level));
            columns.Add(new Column("friendly_level", this.FriendlyLevel));
            columns.Add(new Column("quest_id", this.QuestId));
            columns.Add(new Column("quest_get_flg", this.QuestGetFlg));
            columns.Add(new Column("special_skill_id", this.SpecialSkillId));
            columns.Add(new Column("special_start_date", this.SpecialStartDate));
            columns.Add(new Column("special_end_date", this.SpecialEndDate));
            columns.Add(new Column("permanent_special_skill_flg", this.PermanentSpecialSkillFlg));
            columns.Add(new Column("special_trigering_type", this.SpecialTrigeringType));
            columns.Add(new Column("special_trigering_object_id", this.SpecialTrigeringObjectId));
            columns.Add(new Column("delete_flg", this.DeleteFlg));
            columns.Add(new Column("insert_date", this.InsertDate));
            columns.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(columns);
	    }

		/// <description>
		/// 陋ｻ・ｺ霍｡・ｽ・･逞藝ｿ冗ｾｨ・ｽ・ｴ陋ｹ貅倥・隰費ｽｨ
		/// </description>
		/// <return>void</return>
		/// <param name="param">Parameter.</param>
		public override void deserialize(Hashtable param)
		{            base.deserialize(param);

            // base.deserialize has already seen the same table. A missing key gives null from the
            // Hashtable. A value stored as a number, such as a boxed long 2 for level, throws
            // InvalidCastException on this cast, where the factory would return "2".
            this.Id                          = (string)param["id"];
            this.CharacterId                 = (string)param["character_id"];
            this.CharacterFormId             = (string)param["character_form_id"];
            this.SkillId                     = (string)param["skill_id"];
            this.LeaderSkillFlg              = (string)param["leader_skill_flg"];
            // Level must already be a string in the Hashtable for this cast to succeed.
            this.Level                       = (string)param["level"];
            this.FriendlyLevel               = (string)param["friendly_level"];
            this.QuestId                     = (string)param["quest_id"];
            this.QuestGetFlg                 = (string)param["quest_get_flg"];
            this.SpecialSkillId              = (string)param["special_skill_id"];
            this.SpecialStartDate            = (string)param["special_start_date"];
            this.SpecialEndDate              = (string)param["special_end_date"];
            this.PermanentSpecialSkillFlg    = (string)param["permanent_special_skill_flg"];
            this.SpecialTrigeringType        = (string)param["special_trigering_type"];
            this.SpecialTrigeringObjectId    = (string)param["special_trigering_object_id"];
            this.DeleteFlg                   = (string)param["delete_flg"];
            this.InsertDate                  = (string)param["insert_date"];
            // An exception on any earlier cast leaves the object partly updated.
            this.UpdateDate                  = (string)param["update_date"];		}

		
		/// <description>
		/// 郢ｧ・｡郢ｧ・､郢晢ｽｫ髣句ｸ・ｽｦ蜉ｱ蟯ｩ隶懶ｽｹ郢晢ｽｪ陝ｶ・ｩ郢ｧ雋・味郢ｧ蜻磯・郢晢ｽｻ
		/// </description>
		/// <return>Dictionary<string, object></return>
	    public Dictionary<string, object> createTable()
	    {
			// Returns a new dictionary each call; editing it leaves the model untouched.
			var dic = new Dictionary<string, object>();
			// Add throws on a duplicate key; the eighteen keys here are distinct.
			dic.Add("id", this.Id);
			dic.Add("character_id", this.CharacterId);
			dic.Add("character_form_id", this.CharacterFormId);
			dic.Add("skill_id", this.SkillId);
			dic.Add("leader_skill_flg", this.LeaderSkillFlg);
			dic.Add("level", this.Level);
			dic.Add("friendly_level", this.FriendlyLevel);
			dic.Add("quest_id", this.QuestId);
			dic.Add("quest_get_flg", this.QuestGetFlg);
			dic.Add("special_skill_id", this.SpecialSkillId);
			dic.Add("special_start_date", this.SpecialStartDate);
			dic.Add("special_end_date", this.SpecialEndDate);
			dic.Add("permanent_special_skill_flg", this.PermanentSpecialSkillFlg);
			// Same trigering spelling as in setSchema and serialize.
			dic.Add("special_trigering_type", this.SpecialTrigeringType);
			dic.Add("special_trigering_object_id", this.SpecialTrigeringObjectId);
			dic.Add("delete_flg", this.DeleteFlg);
			dic.Add("insert_date", this.InsertDate);
			dic.Add("update_date", this.UpdateDate);
			// Null properties are kept as keys with null values.
			return dic;
	    }
	}
} // namespace Model.Master
