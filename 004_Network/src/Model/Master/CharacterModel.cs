/*
 * Holds one row of the character_model master table as twenty string properties. It moves that row
 * between four shapes: an IDictionary read by the static factory, a Hashtable read by deserialize,
 * a Column list built by serialize and a plain dictionary built by createTable. setSchema declares
 * the same twenty columns, all TEXT, with id as the primary key. The factory converts every value
 * with Convert.ToString, while deserialize casts each value straight to string, so the two entry
 * points react differently to non-string input. Every path uses the same snake_case keys, so
 * adding or renaming a field means changing all five places together.
 */
using UnityEngine;
using System.Collections;
using UnityLibs;
using System.Collections.Generic;
using System;

namespace Model.Master
{
	/// <summary>
	/// Overrides the table name, schema, serialize and deserialize hooks of ModelBaseForMaster and
	/// adds the factory and createTable, which read only this class's own properties.
	/// </summary>
	public class CharacterModel : ModelBaseForMaster
	{		
		/// <summary>
		/// Lets callers name the table without an instance; it duplicates the literal in TableName,
		/// and the two are kept equal only by hand.
		/// </summary>
		public static class Constants {            public const string TableName = "character_model";
        }

		/// <summary>
		/// Produces a model with every property null; the base constructor runs first.
		/// </summary>
		public CharacterModel () : base() {      }

		/// <summary>
		/// Returns the same literal as Constants.TableName; changing one without the other would
		/// make the instance name and the static name disagree.
		/// </summary>
		public override string TableName {
			get {
				return "character_model";
			}
		}

		// 鬩つ鬩溽胆・ｾ闌会ｿｽ・ｽ・｢隲ｷ・｣隰費ｿｽ
		public string Id{get;set;}
		// 隴擾ｽｷ隶訂・ｽ・ｹ髯ｷ・｡陜ｨ蜉ｱ蟯ｩ隶懶ｽｹ隰暦ｿｽ
		public string BaseType{get;set;}
		// 髴第荵晢ｿｽ・ｽ・ｺ隲≧髦ｮ・ｽ
		public string BodySize{get;set;}
		/// <summary>
		/// Held as text like every other field; the factory and deserialize fill it from
		/// integrated_model_id, and serialize and createTable write it back under that key.
		/// </summary>
		public string IntegratedModelId{get;set;}
		// 郢ｧ繝ｻ・ｽ・ｽ・ｽ驛忖ｲ鯉ｽｳ・ｻ闕ｳ・ｭ陋ｻ荵晢ｿｽ・ｽ・ｺ郢晢ｽｻ
		public string BustSize{get;set;}
		// 髯ｷ譴ｧ・ｽ・ｫ陜ｨ・ｲ
		public string HairColor{get;set;}
		// 霓懆ｶ悶・隴趣ｽｯ闔蜷ｶﾂ・ｽ
		public string SkinColor{get;set;}
		// 髯ｷ譴ｧ・ｺ譬｡・ｫ陜ｨ・ｲ
		public string EyeColor{get;set;}
		// 髢€謚托ｿｽ・ｽ・ｿ鬮ｯ・ｦ隰費ｿｽ陜ｨ・ｲ
		public string PatternColor{get;set;}
		// 髯ｷ譴ｧ・ｽ闌匁漕ﾂ・ｿ髦ｮ・｢
		public string HairId{get;set;}
		// 鬩つ鬩寵干・ｾ・ｼID
		public string FaceId{get;set;}
		// 隨ｾ蜷ｶ・ｽ・｢隲ｷ・｣隰費ｽ｡髦ｮ・｢
		public string PatternTextureId{get;set;}
		// 髯ｦ・ｦ隶灘干・ｽ・､ID
		public string WeaponId{get;set;}
		// 隹場ｽ・ｾ荵晢ｿｽ・ｽ・ｺ鬩帙・ID
		public string TopArmorId{get;set;}
		// 陝ｶ蜈ｷ・ｽ・｡隴擾ｽｯ鬩帙・ID
		public string BottomArmorId{get;set;}
		// 陞ｳ螢ｺ・ｽ・ｮ鬩帙・ID
		public string BackArmorId{get;set;}
		// 鬩つ鬩溯・ｽ鬩帙・ID
		public string HeadArmorId{get;set;}
		// 陷茨ｽｭ髯ｷ髦ｪ・ｹ譏ｶ繝ｻ陜ｨ蜉ｱ蟯ｩ隶懶ｽｹ隰暦ｿｽ
		public string DeleteFlg{get;set;}
		// 髴趣ｽｻ驍ｯ螟懷ｹｲ雋願・ｯｿ・ｽ
		public string InsertDate{get;set;}
		// 郢ｧ繝ｻ・ｲ・ｿ隶吾・ｽ・ｸ邵ｲ・ｳ隰暦ｿｽ
		public string UpdateDate{get;set;}

		/// <description>
		/// 隰費ｽｽ陋郁ｼ费ｿｽ・ｽ・ｸ
		/// </description>
		/// <return> CharacterModel</return>
		/// <param name="param">Parameter.</param>
		public static CharacterModel createCharacterModel(IDictionary<string,object> param)
		{
		  // Starts from an empty model and fills each property from its own key, in the same order
		  // as setSchema.
		  CharacterModel resultModel               = new CharacterModel();
			
		  // Convert.ToString accepts a value of any type: a boxed integer 42 becomes "42", and if
		  // the helper yields null the property becomes an empty string rather than null.
		  resultModel.Id                           = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
		  resultModel.BaseType                     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "base_type"));
		  // For numbers Convert.ToString uses the current culture, so a double 1.5 can become
		  // "1,5" on a machine whose culture uses a comma as the decimal separator.
		  resultModel.BodySize                     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "body_size"));
		  resultModel.IntegratedModelId            = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "integrated_model_id"));
		  resultModel.BustSize                     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "bust_size"));
		  // Colours are copied as whatever text the source holds; nothing here parses them into a
		  // Unity Color.
		  resultModel.HairColor                    = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "hair_color"));
		  resultModel.SkinColor                    = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "skin_color"));
		  resultModel.EyeColor                     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "eye_color"));
		  resultModel.PatternColor                 = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "pattern_color"));
		  resultModel.HairId                       = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "hair_id"));
		  resultModel.FaceId                       = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "face_id"));
		  resultModel.PatternTextureId             = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "pattern_texture_id"));
		  // The weapon id and the four armour ids are kept as text; nothing here checks that they
		  // exist in another table.
		  resultModel.WeaponId                     = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "weapon_id"));
		  resultModel.TopArmorId                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "top_armor_id"));
		  resultModel.BottomArmorId                = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "bottom_armor_id"));
		  resultModel.BackArmorId                  = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "back_armor_id"));
		  resultModel.HeadArmorId                  = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "head_armor_id"));
		  // delete_flg is copied like any other column; this factory does not skip or filter rows
		  // by it.
		  resultModel.DeleteFlg                    = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
		  // Both dates stay as text; a DateTime value would be formatted with the current culture
		  // here, not normalized.
		  resultModel.InsertDate                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
		  resultModel.UpdateDate                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
		   // Returns the model without validation, so even an empty id produces an instance.
		   return resultModel;
		}

		/// <summary>
		/// Lists the twenty columns in the same order as serialize and createTable; all are TEXT,
		/// matching the string properties, so numbers and dates are stored as text.
		/// </summary>
		protected override void setSchema(List<Schema> param) {            List<Schema> schemaList = new List<Schema>();
            // id is the only column given Schema.Attribute.Primary_Key; the other nineteen use the
            // constructor's default.
            schemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new Schema("TEXT", "base_type"));
            schemaList.Add(new Schema("TEXT", "body_size"));
            schemaList.Add(new Schema("TEXT", "integrated_model_id"));
            schemaList.Add(new Schema("TEXT", "bust_size"));
            schemaList.Add(new Schema("TEXT", "hair_color"));
            schemaList.Add(new Schema("TEXT", "skin_color"));
            schemaList.Add(new Schema("TEXT", "eye_color"));
            schemaList.Add(new Schema("TEXT", "pattern_color"));
            schemaList.Add(new Schema("TEXT", "hair_id"));
            schemaList.Add(new Schema("TEXT", "face_id"));
            schemaList.Add(new Schema("TEXT", "pattern_texture_id"));
            schemaList.Add(new Schema("TEXT", "weapon_id"));
            schemaList.Add(new Schema("TEXT", "top_armor_id"));
            schemaList.Add(new Schema("TEXT", "bottom_armor_id"));
            schemaList.Add(new Schema("TEXT", "back_armor_id"));
            schemaList.Add(new Schema("TEXT", "head_armor_id"));
            schemaList.Add(new Schema("TEXT", "delete_flg"));
            schemaList.Add(new Schema("TEXT", "insert_date"));
            schemaList.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }

        /// <summary>
        /// Builds one Column per property in schema order and returns whatever base.serialize makes
        /// of that list; null properties are passed in as null values.
        /// </summary>
        public override List<Column> serialize()
	    {
			// The names here must match those in setSchema and deserialize, since deserialize
			// reads a row back by the same keys.
			var columns = new List<Column>();            columns.Add(new Column("id", this.Id));
            columns.Add(new Column("base_type", this.BaseType));
            columns.Add(new Column("body_size", this.BodySize));
            columns.Add(new Column("integrated_model_id", this.IntegratedModelId));
            columns.Add(new Column("bust_size", this.BustSize));
            columns.Add(new Column("hair_color", this.HairColor));
            columns.Add(new Column("skin_color", this.SkinColor));
            columns.Add(new Column("eye_color", this.EyeColor));
            columns.Add(new Column("pattern_color", this.PatternColor));
            columns.Add(new Column("hair_id", this.HairId));
            columns.Add(new Column("face_id", this.FaceId));
            columns.Add(new Column("pattern_texture_id", this.PatternTextureId));
            columns.Add(new Column("weapon_id", this.WeaponId));
            columns.Add(new Column("top_armor_id", this.TopArmorId));
            columns.Add(new Column("bottom_armor_id", this.BottomArmorId));
            columns.Add(new Column("back_armor_id", this.BackArmorId));
            columns.Add(new Column("head_armor_id", this.HeadArmorId));
            columns.Add(new Column("delete_flg", this.DeleteFlg));
            columns.Add(new Column("insert_date", this.InsertDate));
            columns.Add(new Column("update_date", this.UpdateDate));
			// What the caller receives is decided by base.serialize, given this list.
			return base.serialize(columns);
	    }

		/// <description>
		/// 陋ｻ・ｺ霍｡・ｽ・･逞藝ｿ冗ｾｨ・ｽ・ｴ陋ｹ貅倥・隰費ｽｨ
		/// </description>
		/// <return>void</return>
		/// <param name="param">Parameter.</param>
		public override void deserialize(Hashtable param)
		{            base.deserialize(param);

            // base.deserialize has already run on the same table. Hashtable yields null for a
            // missing key, so the property becomes null. A non-string value such as a boxed long 5
            // makes this cast throw InvalidCastException, where the factory would have produced
            // "5".
            this.Id                          = (string)param["id"];
            this.BaseType                    = (string)param["base_type"];
            this.BodySize                    = (string)param["body_size"];
            this.IntegratedModelId           = (string)param["integrated_model_id"];
            this.BustSize                    = (string)param["bust_size"];
            this.HairColor                   = (string)param["hair_color"];
            this.SkinColor                   = (string)param["skin_color"];
            this.EyeColor                    = (string)param["eye_color"];
            this.PatternColor                = (string)param["pattern_color"];
            this.HairId                      = (string)param["hair_id"];
            this.FaceId                      = (string)param["face_id"];
            this.PatternTextureId            = (string)param["pattern_texture_id"];
            this.WeaponId                    = (string)param["weapon_id"];
            this.TopArmorId                  = (string)param["top_armor_id"];
            this.BottomArmorId               = (string)param["bottom_armor_id"];
            this.BackArmorId                 = (string)param["back_armor_id"];
            this.HeadArmorId                 = (string)param["head_armor_id"];
            this.DeleteFlg                   = (string)param["delete_flg"];
            this.InsertDate                  = (string)param["insert_date"];
            // If any earlier cast throws, the properties assigned before it keep their new values
            // and the later ones keep their old ones.
            this.UpdateDate                  = (string)param["update_date"];		}

		
		/// <description>
		/// 郢ｧ・｡郢ｧ・､郢晢ｽｫ髣句ｸ・ｽｦ蜉ｱ蟯ｩ隶懶ｽｹ郢晢ｽｪ陝ｶ・ｩ郢ｧ雋・味郢ｧ蜻磯・郢晢ｽｻ
		/// </description>
		/// <return>Dictionary<string, object></return>
	    public Dictionary<string, object> createTable()
	    {
			// A new dictionary is built on each call, so editing it does not change the model's
			// properties.
			var dic = new Dictionary<string, object>();
			// Dictionary.Add throws on a repeated key; the twenty keys are distinct literals, so a
			// new field needs a key not yet listed.
			dic.Add("id", this.Id);
			dic.Add("base_type", this.BaseType);
			dic.Add("body_size", this.BodySize);
			dic.Add("integrated_model_id", this.IntegratedModelId);
			dic.Add("bust_size", this.BustSize);
			dic.Add("hair_color", this.HairColor);
			dic.Add("skin_color", this.SkinColor);
			dic.Add("eye_color", this.EyeColor);
			dic.Add("pattern_color", this.PatternColor);
			dic.Add("hair_id", this.HairId);
			dic.Add("face_id", this.FaceId);
			dic.Add("pattern_texture_id", this.PatternTextureId);
			dic.Add("weapon_id", this.WeaponId);
			dic.Add("top_armor_id", this.TopArmorId);
			dic.Add("bottom_armor_id", this.BottomArmorId);
			dic.Add("back_armor_id", this.BackArmorId);
			dic.Add("head_armor_id", this.HeadArmorId);
			dic.Add("delete_flg", this.DeleteFlg);
			dic.Add("insert_date", this.InsertDate);
			dic.Add("update_date", this.UpdateDate);
			// Null properties appear as keys with null values rather than being left out.
			return dic;
	    }
	}
} // namespace Model.Master
