/*
 * Holds one row of the character_voice master table as nine string properties. It is read from an
 * IDictionary by the static factory or from a Hashtable by deserialize, and written out by
 * serialize and createTable. setSchema declares the nine columns as TEXT, with id as the primary
 * key. The factory tolerates non-string values through Convert.ToString, while deserialize casts
 * directly and throws on them.
 */
using UnityEngine;
using System.Collections;
using UnityLibs;
using System.Collections.Generic;

namespace Model.Master
{
	/// <summary>
	/// Follows the same pattern as CharacterModel and CharacterSkill, with fewer columns.
	/// </summary>
	public class CharacterVoice : ModelBaseForMaster
	{		
		/// <summary>
		/// Must stay equal to the literal in TableName.
		/// </summary>
		public static class Constants {            public const string TableName = "character_voice";
        }

		public CharacterVoice () : base() {      }

		/// <summary>
		/// Returns the same literal as Constants.TableName.
		/// </summary>
		public override string TableName {
			get {
				return "character_voice";
			}
		}

		/// <summary>
		/// The table's primary key, per setSchema; kept as text like the rest.
		/// </summary>
		public string Id{get;set;}
		// 隴趣ｽｨ隶讀ｼ隶灘ｾ狗ｲ譎冗函ｯｾ荵晢ｽｱ驛・・陷ｻ・･
		public string Category{get;set;}
		// 谺鷹ｩｫ諛岩ヲﾂ隰・ｽ､陞ｳ螟ｲ・ｽ
		public string Timing{get;set;}
		// 郢ｧ繝ｻ・ｽ・ｭ郢ｧ蜻茨ｽｶ貅・ｽｽ・ｩID
		public string CharacterId{get;set;}
		// 髯晢ｿｽ髯ｦ蠕｡・ｽ・･陷ｿ蜥ｲ・ｽｽ髦ｪ・・
		public string Words{get;set;}
		// 髴匁･・ｽｨ・ｫ隨伜､懶ｽ､・ｧID
		public string VoiceId{get;set;}
		// 陷茨ｽｭ髯ｷ髦ｪ・ｹ譎冗函ｯｾ蜈ｷﾂ蜀・ｩ費ｽ､陋ｻ閧ｲ謔・味郢ｧ蜻磯・郢晢ｽｻ
		public string DeleteFlg{get;set;}
		// 髴趣ｽｻ驍ｯ螟懷ｹｲ雋願・ｯｿ・ｽ
		public string InsertDate{get;set;}
		// 郢ｧ繝ｻ・ｲ・ｿ隶吾・ｽ・ｸ邵ｲ・ｳ隰暦ｿｽ
		public string UpdateDate{get;set;}

		/// <description>
		/// 隰費ｽｽ陋郁ｼ费ｿｽ・ｽ・ｸ
		/// </description>
		/// <return> CharacterVoice</return>
		/// <param name="param">Parameter.</param>
		public static CharacterVoice createCharacterVoice(IDictionary<string,object> param)
		{
		  // Fills each of the nine properties from its own key.
		  CharacterVoice resultModel          = new CharacterVoice();
			
		  resultModel.Id                      = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
		  resultModel.Category                = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "category"));
		  resultModel.Timing                  = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "timing"));
		  resultModel.CharacterId             = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "character_id"));
		  // words is free text and passes through Convert.ToString unchanged when it is already a
		  // string.
		  resultModel.Words                   = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "words"));
		  // voice_id is kept as a text id; nothing here looks it up.
		  resultModel.VoiceId                 = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "voice_id"));
		  resultModel.DeleteFlg               = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
		  resultModel.InsertDate              = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
		  resultModel.UpdateDate              = System.Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
		   // Returns the model without validation.
		   return resultModel;
		}

		/// <summary>
		/// Nine TEXT columns in the same order as serialize and createTable; only id is the primary
		/// key.
		/// </summary>
		protected override void setSchema(List<Schema> param) {            List<Schema> schemaList = new List<Schema>();
            schemaList.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new Schema("TEXT", "category"));
            schemaList.Add(new Schema("TEXT", "timing"));
            schemaList.Add(new Schema("TEXT", "character_id"));
            schemaList.Add(new Schema("TEXT", "words"));
            schemaList.Add(new Schema("TEXT", "voice_id"));
            schemaList.Add(new Schema("TEXT", "delete_flg"));
            schemaList.Add(new Schema("TEXT", "insert_date"));
            schemaList.Add(new Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }

        /// <summary>
        /// Builds one Column per property and returns base.serialize's result.
        /// </summary>
        public override List<Column> serialize()
	    {
			// Names here must match setSchema and deserialize.
			var columns = new List<Column>();            columns.Add(new Column("id", this.Id));
            columns.Add(new Column("category", this.Category));
            columns.Add(new Column("timing", this.Timing));
            columns.Add(new Column("character_id", this.CharacterId));
            columns.Add(new Column("words", this.Words));
            columns.Add(new Column("voice_id", this.VoiceId));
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

            // base.deserialize has already run. A missing key sets null, and a non-string value
            // such as a boxed int for category throws InvalidCastException.
            this.Id                     = (string)param["id"];
            this.Category               = (string)param["category"];
            this.Timing                 = (string)param["timing"];
            this.CharacterId            = (string)param["character_id"];
            this.Words                  = (string)param["words"];
            this.VoiceId                = (string)param["voice_id"];
            this.DeleteFlg              = (string)param["delete_flg"];
            this.InsertDate             = (string)param["insert_date"];
            // A failed cast leaves earlier properties updated and later ones unchanged.
            this.UpdateDate             = (string)param["update_date"];		}

		
		/// <description>
		/// 郢ｧ・｡郢ｧ・､郢晢ｽｫ髣句ｸ・ｽｦ蜉ｱ蟯ｩ隶懶ｽｹ郢晢ｽｪ陝ｶ・ｩ郢ｧ雋・味郢ｧ蜻磯・郢晢ｽｻ
		/// </description>
		/// <return>Dictionary<string, object></return>
	    public Dictionary<string, object> createTable()
	    {
			// A new dictionary is built per call; Add would throw on a repeated key, and the nine
			// keys are distinct.
			var dic = new Dictionary<string, object>();
			dic.Add("id", this.Id);
			dic.Add("category", this.Category);
			dic.Add("timing", this.Timing);
			dic.Add("character_id", this.CharacterId);
			dic.Add("words", this.Words);
			dic.Add("voice_id", this.VoiceId);
			dic.Add("delete_flg", this.DeleteFlg);
			dic.Add("insert_date", this.InsertDate);
			dic.Add("update_date", this.UpdateDate);
			// Null properties remain as keys with null values.
			return dic;
	    }
	}
} // namespace Model.Master
