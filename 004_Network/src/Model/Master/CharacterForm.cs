/*
 * Converts one character_form record between several shapes: a loose key-value dictionary, a set
 * of string properties, a typed column list, a Hashtable and a plain dictionary.
 * createCharacterForm builds a new instance from a dictionary, and deserialize refills an existing
 * instance from a Hashtable after the base class has seen it. setSchema declares the table's
 * columns to the base class, and serialize turns the properties into Column pairs for the base
 * class. createTable copies the properties into a fresh dictionary. The same snake_case column
 * names appear, in the same order, in every mapping, so a column added or renamed in one place
 * must be changed in all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
		/// <summary>
		/// CharacterForm
		/// </summary>
	public class CharacterForm: ModelBaseForMaster {

		/// <summary>
		/// Leaves every column property null. createCharacterForm relies on this constructor and
		/// then fills each property, so an instance built here alone has no values until a mapping
		/// method runs.
		/// </summary>
		public CharacterForm()
		{
		}


        /// <summary>
        /// Constants values of table name and column names, etc. 
	    /// </summary>
        public static class Constants
        {
                    /// <summary>
                    /// Must stay equal to the string returned by the TableName property override,
                    /// because code that reads the constant and code that reads the instance
                    /// property would otherwise point at different tables.
                    /// </summary>
                    public const string TableName = "character_form";
        }

            /// <summary>
            /// Returns a new literal each time rather than reading Constants.TableName, so the two
            /// values are kept in step only by hand.
            /// </summary>
            public override string TableName 
                {
                    get {
                        return "character_form";
                        }
                }
	
	
		#region [column properties]
		
		/// <summary>
		/// Every column is held as a string, including ones whose names suggest numbers, flags or
		/// dates such as Hp, DeleteFlg and InsertDate. Any caller that needs arithmetic or
		/// comparison must parse the text itself. The lines down to UpdateDate follow the same
		/// pattern.
		/// </summary>
		public string Id {
			get; set;
		}

		public string BookNo {
			get; set;
		}

		public string GroupNo {
			get; set;
		}

		public string Category {
			get; set;
		}

		public string Type {
			get; set;
		}

		public string CharacterId {
			get; set;
		}

		public string Name {
			get; set;
		}

		public string Caption {
			get; set;
		}

		public string Rarity {
			get; set;
		}

		public string Cost {
			get; set;
		}

		public string Gender {
			get; set;
		}

		public string JobId {
			get; set;
		}

		public string JobName {
			get; set;
		}

		public string AttributeId {
			get; set;
		}

		public string Hp {
			get; set;
		}

		public string MaxHp {
			get; set;
		}

		public string Atk {
			get; set;
		}

		public string MaxAtk {
			get; set;
		}

		public string Def {
			get; set;
		}

		public string MaxDef {
			get; set;
		}

		public string Mdef {
			get; set;
		}

		public string MaxMdef {
			get; set;
		}

		public string Speed {
			get; set;
		}

		public string MaxSpeed {
			get; set;
		}

		public string CharacterExpGroupNo {
			get; set;
		}

		public string MaxLevel {
			get; set;
		}

		public string MaxFriendlyLevel {
			get; set;
		}

		public string MaxLimitBreakCount {
			get; set;
		}

		public string LevelUpCountPerLimitBreak {
			get; set;
		}

		public string ActiveTime {
			get; set;
		}

		public string HitCount {
			get; set;
		}

		public string SellPrice {
			get; set;
		}

		public string Piece {
			get; set;
		}

		public string ComposeExp {
			get; set;
		}

		public string HideBookFlg {
			get; set;
		}

		public string IconImageId {
			get; set;
		}

		public string ModelId {
			get; set;
		}

		public string VoiceId {
			get; set;
		}

		public string WeaponType {
			get; set;
		}

		public string DefaultWeaponId {
			get; set;
		}

		public string AttackType {
			get; set;
		}

		public string RangeType {
			get; set;
		}

		public string DeleteFlg {
			get; set;
		}

		public string InsertDate {
			get; set;
		}

		public string UpdateDate {
			get; set;
		}

		#endregion


		/// <summary>
		/// Builds a fresh instance and sets each property from the entry in param whose key is the
		/// snake_case form of the property name. This makes it the tolerant path: values of any
		/// type are accepted and turned into text, unlike deserialize, which casts.
		/// </summary>
		public static CharacterForm createCharacterForm(IDictionary<string, object>param) {
		
			CharacterForm model = new CharacterForm ();
			                    
			// Convert.ToString(object) returns an empty string for null and calls the value's own
			// ToString otherwise. For example, a boxed integer 5 under "id" becomes "5". So a
			// lookup that yields null leaves the property empty rather than null, which differs
			// from what deserialize does.
			model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			model.BookNo = Convert.ToString(ModelsHelper.TryGetValue(param, "book_no"));
			model.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
			model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
			model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			model.CharacterId = Convert.ToString(ModelsHelper.TryGetValue(param, "character_id"));
			model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
			model.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
			model.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
			model.Cost = Convert.ToString(ModelsHelper.TryGetValue(param, "cost"));
			model.Gender = Convert.ToString(ModelsHelper.TryGetValue(param, "gender"));
			model.JobId = Convert.ToString(ModelsHelper.TryGetValue(param, "job_id"));
			model.JobName = Convert.ToString(ModelsHelper.TryGetValue(param, "job_name"));
			model.AttributeId = Convert.ToString(ModelsHelper.TryGetValue(param, "attribute_id"));
			model.Hp = Convert.ToString(ModelsHelper.TryGetValue(param, "hp"));
			model.MaxHp = Convert.ToString(ModelsHelper.TryGetValue(param, "max_hp"));
			model.Atk = Convert.ToString(ModelsHelper.TryGetValue(param, "atk"));
			model.MaxAtk = Convert.ToString(ModelsHelper.TryGetValue(param, "max_atk"));
			model.Def = Convert.ToString(ModelsHelper.TryGetValue(param, "def"));
			model.MaxDef = Convert.ToString(ModelsHelper.TryGetValue(param, "max_def"));
			model.Mdef = Convert.ToString(ModelsHelper.TryGetValue(param, "mdef"));
			model.MaxMdef = Convert.ToString(ModelsHelper.TryGetValue(param, "max_mdef"));
			model.Speed = Convert.ToString(ModelsHelper.TryGetValue(param, "speed"));
			model.MaxSpeed = Convert.ToString(ModelsHelper.TryGetValue(param, "max_speed"));
			model.CharacterExpGroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "character_exp_group_no"));
			model.MaxLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "max_level"));
			model.MaxFriendlyLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "max_friendly_level"));
			model.MaxLimitBreakCount = Convert.ToString(ModelsHelper.TryGetValue(param, "max_limit_break_count"));
			model.LevelUpCountPerLimitBreak = Convert.ToString(ModelsHelper.TryGetValue(param, "level_up_count_per_limit_break"));
			model.ActiveTime = Convert.ToString(ModelsHelper.TryGetValue(param, "active_time"));
			model.HitCount = Convert.ToString(ModelsHelper.TryGetValue(param, "hit_count"));
			model.SellPrice = Convert.ToString(ModelsHelper.TryGetValue(param, "sell_price"));
			model.Piece = Convert.ToString(ModelsHelper.TryGetValue(param, "piece"));
			model.ComposeExp = Convert.ToString(ModelsHelper.TryGetValue(param, "compose_exp"));
			model.HideBookFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "hide_book_flg"));
			model.IconImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "icon_image_id"));
			model.ModelId = Convert.ToString(ModelsHelper.TryGetValue(param, "model_id"));
			model.VoiceId = Convert.ToString(ModelsHelper.TryGetValue(param, "voice_id"));
			model.WeaponType = Convert.ToString(ModelsHelper.TryGetValue(param, "weapon_type"));
			model.DefaultWeaponId = Convert.ToString(ModelsHelper.TryGetValue(param, "default_weapon_id"));
			model.AttackType = Convert.ToString(ModelsHelper.TryGetValue(param, "attack_type"));
			model.RangeType = Convert.ToString(ModelsHelper.TryGetValue(param, "range_type"));
			model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			// The key lookups are independent of each other, so their order does not matter here.
			// It is kept in step with the other mappings only to make them easy to compare.
			model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return model;
		}

        /// <summary>
        /// Builds a new list of column definitions and hands it to the base class. Each entry pairs
        /// the SQL type name with a column name that matches a key used by createCharacterForm,
        /// serialize, deserialize and createTable.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemaParam = new List<Schema>();
            // id is the only column marked Primary_Key. Every other column is plain TEXT with no
            // extra attribute, so numeric-looking fields such as hp or sell_price are declared as
            // text too.
            schemaParam.Add (new Schema ("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaParam.Add (new Schema ("TEXT", "book_no"));
            schemaParam.Add (new Schema ("TEXT", "group_no"));
            schemaParam.Add (new Schema ("TEXT", "category"));
            schemaParam.Add (new Schema ("TEXT", "type"));
            schemaParam.Add (new Schema ("TEXT", "character_id"));
            schemaParam.Add (new Schema ("TEXT", "name"));
            schemaParam.Add (new Schema ("TEXT", "caption"));
            schemaParam.Add (new Schema ("TEXT", "rarity"));
            schemaParam.Add (new Schema ("TEXT", "cost"));
            schemaParam.Add (new Schema ("TEXT", "gender"));
            schemaParam.Add (new Schema ("TEXT", "job_id"));
            schemaParam.Add (new Schema ("TEXT", "job_name"));
            schemaParam.Add (new Schema ("TEXT", "attribute_id"));
            schemaParam.Add (new Schema ("TEXT", "hp"));
            schemaParam.Add (new Schema ("TEXT", "max_hp"));
            schemaParam.Add (new Schema ("TEXT", "atk"));
            schemaParam.Add (new Schema ("TEXT", "max_atk"));
            schemaParam.Add (new Schema ("TEXT", "def"));
            schemaParam.Add (new Schema ("TEXT", "max_def"));
            schemaParam.Add (new Schema ("TEXT", "mdef"));
            schemaParam.Add (new Schema ("TEXT", "max_mdef"));
            schemaParam.Add (new Schema ("TEXT", "speed"));
            schemaParam.Add (new Schema ("TEXT", "max_speed"));
            schemaParam.Add (new Schema ("TEXT", "character_exp_group_no"));
            schemaParam.Add (new Schema ("TEXT", "max_level"));
            schemaParam.Add (new Schema ("TEXT", "max_friendly_level"));
            schemaParam.Add (new Schema ("TEXT", "max_limit_break_count"));
            schemaParam.Add (new Schema ("TEXT", "level_up_count_per_limit_break"));
            schemaParam.Add (new Schema ("TEXT", "active_time"));
            schemaParam.Add (new Schema ("TEXT", "hit_count"));
            schemaParam.Add (new Schema ("TEXT", "sell_price"));
            schemaParam.Add (new Schema ("TEXT", "piece"));
            schemaParam.Add (new Schema ("TEXT", "compose_exp"));
            schemaParam.Add (new Schema ("TEXT", "hide_book_flg"));
            schemaParam.Add (new Schema ("TEXT", "icon_image_id"));
            schemaParam.Add (new Schema ("TEXT", "model_id"));
            schemaParam.Add (new Schema ("TEXT", "voice_id"));
            schemaParam.Add (new Schema ("TEXT", "weapon_type"));
            schemaParam.Add (new Schema ("TEXT", "default_weapon_id"));
            schemaParam.Add (new Schema ("TEXT", "attack_type"));
            schemaParam.Add (new Schema ("TEXT", "range_type"));
            schemaParam.Add (new Schema ("TEXT", "delete_flg"));
            schemaParam.Add (new Schema ("TEXT", "insert_date"));
            schemaParam.Add (new Schema ("TEXT", "update_date"));
            // Passes the locally built list to the base class rather than the Param argument, so
            // the column set comes from this method alone.
            base.setSchema(schemaParam);
        }


        //SqliteModel_Serializeに出力したいカラムを追加してってください。
        public override List<Column> serialize()
        {
	        // Pairs each column name with the current property value, in the same order as
	        // setSchema. A property that was never set contributes a null value to its Column.
	        var columnList = new List<Column>();
	        columnList.Add(new Column("id", Id));
	        columnList.Add(new Column("book_no", BookNo));
	        columnList.Add(new Column("group_no", GroupNo));
	        columnList.Add(new Column("category", Category));
	        columnList.Add(new Column("type", Type));
	        columnList.Add(new Column("character_id", CharacterId));
	        columnList.Add(new Column("name", Name));
	        columnList.Add(new Column("caption", Caption));
	        columnList.Add(new Column("rarity", Rarity));
	        columnList.Add(new Column("cost", Cost));
	        columnList.Add(new Column("gender", Gender));
	        columnList.Add(new Column("job_id", JobId));
	        columnList.Add(new Column("job_name", JobName));
	        columnList.Add(new Column("attribute_id", AttributeId));
	        columnList.Add(new Column("hp", Hp));
	        columnList.Add(new Column("max_hp", MaxHp));
	        columnList.Add(new Column("atk", Atk));
	        columnList.Add(new Column("max_atk", MaxAtk));
	        columnList.Add(new Column("def", Def));
	        columnList.Add(new Column("max_def", MaxDef));
	        columnList.Add(new Column("mdef", Mdef));
	        columnList.Add(new Column("max_mdef", MaxMdef));
	        columnList.Add(new Column("speed", Speed));
	        columnList.Add(new Column("max_speed", MaxSpeed));
	        columnList.Add(new Column("character_exp_group_no", CharacterExpGroupNo));
	        columnList.Add(new Column("max_level", MaxLevel));
	        columnList.Add(new Column("max_friendly_level", MaxFriendlyLevel));
	        columnList.Add(new Column("max_limit_break_count", MaxLimitBreakCount));
	        columnList.Add(new Column("level_up_count_per_limit_break", LevelUpCountPerLimitBreak));
	        columnList.Add(new Column("active_time", ActiveTime));
	        columnList.Add(new Column("hit_count", HitCount));
	        columnList.Add(new Column("sell_price", SellPrice));
	        columnList.Add(new Column("piece", Piece));
	        columnList.Add(new Column("compose_exp", ComposeExp));
	        columnList.Add(new Column("hide_book_flg", HideBookFlg));
	        columnList.Add(new Column("icon_image_id", IconImageId));
	        columnList.Add(new Column("model_id", ModelId));
	        columnList.Add(new Column("voice_id", VoiceId));
	        columnList.Add(new Column("weapon_type", WeaponType));
	        columnList.Add(new Column("default_weapon_id", DefaultWeaponId));
	        columnList.Add(new Column("attack_type", AttackType));
	        columnList.Add(new Column("range_type", RangeType));
	        columnList.Add(new Column("delete_flg", DeleteFlg));
	        columnList.Add(new Column("insert_date", InsertDate));
	        columnList.Add(new Column("update_date", UpdateDate));

	        // Returns whatever the base class produces from the pairs, so the final output format
	        // is decided there and not in this class.
	        return base.serialize(columnList);
        }


		/// <summary>
		/// Refills this instance from a Hashtable whose keys are the column names. It is the strict
		/// counterpart of createCharacterForm because each value is cast to string rather than
		/// converted.
		/// </summary>
		public override void deserialize(Hashtable param){	
			// Runs before any property is assigned, so the base class sees the Hashtable first and
			// the values assigned below take effect after it.
			base.deserialize(param);
			// A Hashtable indexer returns null for a missing key, and casting null to string gives
			// null, so an absent column leaves its property null. A value of any other type, such
			// as a boxed integer, makes the cast throw InvalidCastException and stops the method
			// partway, with the earlier properties already overwritten.
			this.Id = (string)param["id"];
			this.BookNo = (string)param["book_no"];
			this.GroupNo = (string)param["group_no"];
			this.Category = (string)param["category"];
			this.Type = (string)param["type"];
			this.CharacterId = (string)param["character_id"];
			this.Name = (string)param["name"];
			this.Caption = (string)param["caption"];
			this.Rarity = (string)param["rarity"];
			this.Cost = (string)param["cost"];
			this.Gender = (string)param["gender"];
			this.JobId = (string)param["job_id"];
			this.JobName = (string)param["job_name"];
			this.AttributeId = (string)param["attribute_id"];
			this.Hp = (string)param["hp"];
			this.MaxHp = (string)param["max_hp"];
			this.Atk = (string)param["atk"];
			this.MaxAtk = (string)param["max_atk"];
			this.Def = (string)param["def"];
			this.MaxDef = (string)param["max_def"];
			this.Mdef = (string)param["mdef"];
			this.MaxMdef = (string)param["max_mdef"];
			this.Speed = (string)param["speed"];
			this.MaxSpeed = (string)param["max_speed"];
			this.CharacterExpGroupNo = (string)param["character_exp_group_no"];
			this.MaxLevel = (string)param["max_level"];
			this.MaxFriendlyLevel = (string)param["max_friendly_level"];
			this.MaxLimitBreakCount = (string)param["max_limit_break_count"];
			this.LevelUpCountPerLimitBreak = (string)param["level_up_count_per_limit_break"];
			this.ActiveTime = (string)param["active_time"];
			this.HitCount = (string)param["hit_count"];
			this.SellPrice = (string)param["sell_price"];
			this.Piece = (string)param["piece"];
			this.ComposeExp = (string)param["compose_exp"];
			this.HideBookFlg = (string)param["hide_book_flg"];
			this.IconImageId = (string)param["icon_image_id"];
			this.ModelId = (string)param["model_id"];
			this.VoiceId = (string)param["voice_id"];
			this.WeaponType = (string)param["weapon_type"];
			this.DefaultWeaponId = (string)param["default_weapon_id"];
			this.AttackType = (string)param["attack_type"];
			this.RangeType = (string)param["range_type"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Returns a new dictionary on every call, keyed by column name with the property values as
		/// they are, so null values are kept as entries rather than left out. Changing the returned
		/// dictionary does not change this instance.
		/// </summary>
		public Dictionary<string, object> createTable() {
			var table = new Dictionary<string, object>();
			// Dictionary.Add throws ArgumentException on a repeated key, so every column name in
			// this method must be distinct. A copied line with an unchanged key would fail at run
			// time, not at compile time.
			table.Add("id", this.Id);
			table.Add("book_no", this.BookNo);
			table.Add("group_no", this.GroupNo);
			table.Add("category", this.Category);
			table.Add("type", this.Type);
			table.Add("character_id", this.CharacterId);
			table.Add("name", this.Name);
			table.Add("caption", this.Caption);
			table.Add("rarity", this.Rarity);
			table.Add("cost", this.Cost);
			table.Add("gender", this.Gender);
			table.Add("job_id", this.JobId);
			table.Add("job_name", this.JobName);
			table.Add("attribute_id", this.AttributeId);
			table.Add("hp", this.Hp);
			table.Add("max_hp", this.MaxHp);
			table.Add("atk", this.Atk);
			table.Add("max_atk", this.MaxAtk);
			table.Add("def", this.Def);
			table.Add("max_def", this.MaxDef);
			table.Add("mdef", this.Mdef);
			table.Add("max_mdef", this.MaxMdef);
			table.Add("speed", this.Speed);
			table.Add("max_speed", this.MaxSpeed);
			table.Add("character_exp_group_no", this.CharacterExpGroupNo);
			table.Add("max_level", this.MaxLevel);
			table.Add("max_friendly_level", this.MaxFriendlyLevel);
			table.Add("max_limit_break_count", this.MaxLimitBreakCount);
			table.Add("level_up_count_per_limit_break", this.LevelUpCountPerLimitBreak);
			table.Add("active_time", this.ActiveTime);
			table.Add("hit_count", this.HitCount);
			table.Add("sell_price", this.SellPrice);
			table.Add("piece", this.Piece);
			table.Add("compose_exp", this.ComposeExp);
			table.Add("hide_book_flg", this.HideBookFlg);
			table.Add("icon_image_id", this.IconImageId);
			table.Add("model_id", this.ModelId);
			table.Add("voice_id", this.VoiceId);
			table.Add("weapon_type", this.WeaponType);
			table.Add("default_weapon_id", this.DefaultWeaponId);
			table.Add("attack_type", this.AttackType);
			table.Add("range_type", this.RangeType);
			table.Add("delete_flg", this.DeleteFlg);
			table.Add("insert_date", this.InsertDate);
			table.Add("update_date", this.UpdateDate);
			// The result is keyed like the param that createCharacterForm reads. Feeding it back
			// therefore rebuilds an equal instance, except that null properties come back as empty
			// strings through Convert.ToString.
			return table;
		}
	}
}
