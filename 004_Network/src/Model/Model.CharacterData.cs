/*
 * Converts one character record between three shapes: a key/value map handed to
 * createCharacterData, the column list and schema used for the local table (setSchema, serialize,
 * deserialize), and a plain string dictionary (createTable). All seven numeric fields are held as
 * long but declared as TEXT columns and written with ToString, so deserialize must parse them back
 * with Int64.Parse, while AssetName stays a string throughout. The same eight key strings recur in
 * every method, so adding or renaming a field means editing all five places together.
 */
namespace Model
{
	#region using

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityLibs;

	#endregion

	/// <summary>
	/// キャラ画像
	/// </summary>
	public class CharacterData : ModelBase
	{
        #region field

        /// <summary>
        /// Each field backs one property with no validation, so a new instance holds 0 or null
        /// until the factory or deserialize fills it.
        /// </summary>
        private long characterId;
        private long attribute;
        private long weaponType;
        private long skillId;
        private long skillType;
        private long level;
        private long rarity;
        /// <summary>
        /// Its key is "AssetName" in PascalCase, unlike the snake_case keys of the other fields,
        /// and must be spelled that way in the factory, schema, serialize, deserialize and
        /// createTable.
        /// </summary>
        private string assetName;

        #endregion

        #region property

        /// <summary>
        /// テーブル名
        /// </summary>
        public override string TableName
		{
			get
			{
				// Read from the nested Constants class so the name is defined in one place.
				return Constants.TableName;
			}
		}
        public long CharacterId
        {
            get
            {
                return this.characterId;
            }
            set
            {
                this.characterId = value;
            }
        }
        public long Attribute
        {
            get
            {
                return this.attribute;
            }
            set
            {
                this.attribute = value;
            }
        }
        public long WeaponType
        {
            get
            {
                return this.weaponType;
            }
            set
            {
                this.weaponType = value;
            }
        }
        public long SkillId
        {
            get
            {
                return this.skillId;
            }
            set
            {
                this.skillId = value;
            }
        }
        public long SkillType
        {
            get
            {
                return this.skillType;
            }
            set
            {
                this.skillType = value;
            }
        }
        public long Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }
        public long Rarity
        {
            get
            {
                return this.rarity;
            }
            set
            {
                this.rarity = value;
            }
        }
        public string AssetName
        {
            get
            {
                return this.assetName;
            }
            set
            {
                this.assetName = value;
            }
        }
        #endregion

        #region method
		
		/// <summary>
		/// 全項目のインスタンス生成
		/// </summary>
		/// <param name="param">Parameter.</param>
		public static CharacterData createCharacterData(Dictionary<string, object> param)
		{
			// Each value is looked up with TryGetValue and converted with Convert.ToInt64, which
			// accepts a long, an int or a numeric string: "5" and 5.0 both give 5, a null value
			// gives 0, and text such as "abc" throws FormatException.
			var instance = new CharacterData ();
			instance.CharacterId = Convert.ToInt64(param.TryGetValue("character_id"));
			instance.Attribute = Convert.ToInt64(param.TryGetValue("attribute"));
			instance.WeaponType = Convert.ToInt64(param.TryGetValue("weapon_type"));
			instance.SkillId = Convert.ToInt64(param.TryGetValue("skill_id"));
			instance.SkillType = Convert.ToInt64(param.TryGetValue("skill_type"));
			instance.Level = Convert.ToInt64(param.TryGetValue("level"));
			instance.Rarity = Convert.ToInt64(param.TryGetValue("rarity"));
			// Convert.ToString turns a non-string value into its text form, so a number stored
			// under this key still yields a string.
			instance.AssetName = Convert.ToString(param.TryGetValue("AssetName"));
			return instance;
		}

        /// <summary>
        /// スキーマ
        /// </summary>
        /// <param name="Param">Parameter.</param>
        protected override void setSchema(List<UnityLibs.Schema> Param)
		{
			var list = new List<UnityLibs.Schema>();
			// Only character_id carries the primary-key attribute; the numeric columns are TEXT
			// because serialize writes every value as a string.
			list.Add(new Schema("TEXT", "character_id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
			list.Add(new Schema("TEXT", "attribute", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "weapon_type", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "skill_id", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "skill_type", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "level", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "rarity", new Schema.Attribute[0]));
			list.Add(new Schema("TEXT", "AssetName", new Schema.Attribute[0]));

			base.setSchema (list);
		}

        /// <summary>
        /// 全項目のシリアライズならこのメソッドでおｋ
        /// </summary>
        public override List<Column> serialize()
		{
			// Each Column pairs a key with its value as text, for example Level 12 becomes "12";
			// AssetName is passed as it is and may be null.
			var list = new List<Column> {
				new Column("character_id", CharacterId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("attribute", Attribute.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("weapon_type", WeaponType.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("skill_id", SkillId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("skill_type", SkillType.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("level", Level.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("rarity", Rarity.ToString(), Column.ConditionType.None, Column.ConjuctionType.None),
				new Column("AssetName", AssetName, Column.ConditionType.None, Column.ConjuctionType.None)
			};
			// The result is whatever the base class builds from this list.
			return base.serialize(list);
		}

        /// <summary>
        /// デシリアライズ 実装だけはしとこう
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
		{
            // The base class reads the table first, and then each property is set from the same
            // Hashtable.
            base.deserialize (param);
			// Every numeric value must be a decimal string: a missing key gives null from the
			// Hashtable, which Int64.Parse rejects, and a value that is not a string fails the
			// cast. The output of serialize parses back unchanged, since "12" becomes 12 again.
			this.CharacterId = Int64.Parse((String)param["character_id"]);
			this.Attribute = Int64.Parse((String)param["attribute"]);
			this.WeaponType = Int64.Parse((String)param["weapon_type"]);
			this.SkillId = Int64.Parse((String)param["skill_id"]);
			this.SkillType = Int64.Parse((String)param["skill_type"]);
			this.Level = Int64.Parse((String)param["level"]);
			this.Rarity = Int64.Parse((String)param["rarity"]);
			this.AssetName = (String)param["AssetName"];
		}

        #endregion

        /// <summary>
        /// Produces the same keys and string values as serialize, but as a plain dictionary that
        /// does not go through the base class; Add throws on a repeated key, so each key may appear
        /// only once.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> table = new Dictionary<string, object>();

			table.Add("character_id", this.CharacterId.ToString());
			table.Add("attribute", this.Attribute.ToString());
			table.Add("weapon_type", this.WeaponType.ToString());
			table.Add("skill_id", this.SkillId.ToString());
			table.Add("skill_type", this.SkillType.ToString());
			table.Add("level", this.Level.ToString());
			table.Add("rarity", this.Rarity.ToString());
			table.Add("AssetName", this.AssetName);

            return table;
        }

        public static class Constants
        {
            /// <summary>
            /// The name of the local table that holds these records, returned by TableName.
            /// </summary>
            public const string TableName = "characterData";
        }
    }

}
