/*
 * Holds one row of the equipment_option master table as an object with nineteen string properties,
 * and converts it between a caller's key/value dictionary, a Hashtable, a Column list and a flat
 * dictionary. createEquipmentOption builds a new instance from a dictionary and turns every
 * looked-up value into text, while deserialize refills an existing instance from a Hashtable after
 * the base class has read it. serialize and createTable send the same nineteen values out again,
 * and setSchema declares them as TEXT columns with id as the primary key. All five methods list
 * the snake_case keys in the same order, so adding or renaming a column means changing each of
 * them and the matching property together.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;




using ModelsUtil;

using UnityLibs;



namespace Model.Master{
	/// <summary>
	/// Every property is a string, including ids, levels, effect values, rates, flags and dates, so
	/// any numeric or date logic has to parse them first; e.g. LevelLimit compared as text puts
	/// "10" before "9".
	/// </summary>
	public class EquipmentOption : ModelBaseForMaster

	{

// region Constants

		
		/**
		 * 定数.
		 */
		public static class Constants

		{
			/// <summary>
			/// Name returned by TableName; being const, it can be read without an instance.
			/// </summary>
			public const string TableName = "equipment_option";
			
		}
        /**
        * @constructor
        */
        public EquipmentOption() : base() 
		{
        }
        /**
         * get the table name of this entity.
         */
		public override string TableName 
		{
			get { return Constants.TableName; } 
		} 

		/// <summary>
		/// Primary key; setSchema gives only this column the Primary_Key attribute.
		/// </summary>
		public		string		Id  { get; set;}

		public		string		Name  { get; set;}

		public		string		Caption  { get; set;}

		public		string		SkillId  { get; set;}

		public		string		LevelLimit  { get; set;}

		public		string		EffectType  { get; set;}

		/// <summary>
		/// Stored as text like every other column; EffectValue and EffectValueUpRate must be parsed
		/// as numbers before they are combined.
		/// </summary>
		public		string		EffectValue  { get; set;}

		public		string		EffectValueUpRate  { get; set;}

		/// <summary>
		/// StartDate and EndDate are plain strings, so checking whether a moment falls between them
		/// requires parsing both into dates.
		/// </summary>
		public		string		StartDate  { get; set;}

		public		string		EndDate  { get; set;}

		/// <summary>
		/// The Special columns form a group that is read, written and declared together with the
		/// other columns in every method below, in the order shown here.
		/// </summary>
		public		string		SpecialSkillId  { get; set;}

		public		string		SpecialStartDate  { get; set;}

		public		string		SpecialEndDate  { get; set;}
		/// <summary>
		/// Flag held as a string, so a check on it compares text rather than a bool.
		/// </summary>
		public		string		PermanentSpecialSkillFlg  { get; set;}

		public		string		SpecialTrigeringType  { get; set;}

		/// <summary>
		/// The key spelling "special_trigering_object_id" must be kept exactly as written in all
		/// five methods, or the column will not line up between them.
		/// </summary>
		public		string		SpecialTrigeringObjectId  { get; set;}

		public		string		DeleteFlg  { get; set;}

		public		string		InsertDate  { get; set;}

		public		string		UpdateDate  { get; set;}
        /**
          * EquipmentOptionを作成するメソッドです.
          */
		public static EquipmentOption createEquipmentOption( IDictionary<string,object> param) {
			// Builds a fresh instance from the dictionary; each property is set from its own key.
			EquipmentOption ret = new EquipmentOption ();
			// When the lookup returns null, Convert.ToString(object) gives an empty string rather
			// than null, so properties filled here are non-null, unlike those set by deserialize.
			ret.Id = System.Convert.ToString( ModelsHelper.TryGetValue( param , "id" ) );
			ret.Name = System.Convert.ToString( ModelsHelper.TryGetValue( param , "name" ) );
			ret.Caption = System.Convert.ToString( ModelsHelper.TryGetValue( param , "caption" ) );
			ret.SkillId = System.Convert.ToString( ModelsHelper.TryGetValue( param , "skill_id" ) );
			ret.LevelLimit = System.Convert.ToString( ModelsHelper.TryGetValue( param , "level_limit" ) );
			ret.EffectType = System.Convert.ToString( ModelsHelper.TryGetValue( param , "effect_type" ) );
			ret.EffectValue = System.Convert.ToString( ModelsHelper.TryGetValue( param , "effect_value" ) );
			// A numeric rate such as a boxed double 1.5 becomes its text form under the current
			// culture, e.g. "1.5" or "1,5".
			ret.EffectValueUpRate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "effect_value_up_rate" ) );
			ret.StartDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "start_date" ) );
			ret.EndDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "end_date" ) );
			ret.SpecialSkillId = System.Convert.ToString( ModelsHelper.TryGetValue( param , "special_skill_id" ) );
			ret.SpecialStartDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "special_start_date" ) );
			ret.SpecialEndDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "special_end_date" ) );
			ret.PermanentSpecialSkillFlg = System.Convert.ToString( ModelsHelper.TryGetValue( param , "permanent_special_skill_flg" ) );
			ret.SpecialTrigeringType = System.Convert.ToString( ModelsHelper.TryGetValue( param , "special_trigering_type" ) );
			ret.SpecialTrigeringObjectId = System.Convert.ToString( ModelsHelper.TryGetValue( param , "special_trigering_object_id" ) );
			ret.DeleteFlg = System.Convert.ToString( ModelsHelper.TryGetValue( param , "delete_flg" ) );
			ret.InsertDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "insert_date" ) );
			ret.UpdateDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "update_date" ) );
			return ret;
		}
        /**
          * スキーマをセットするメソッド.
          */
        protected override void setSchema(List<Schema> Param)
		{
			// Builds the full column definition locally: nineteen TEXT columns with only id marked
			// Primary_Key.
			List<Schema> tempSchema = new List<Schema>();
			tempSchema.Add( new Schema( "TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key} ) );
			tempSchema.Add( new Schema( "TEXT" , "name" ) );
			tempSchema.Add( new Schema( "TEXT" , "caption" ) );
			tempSchema.Add( new Schema( "TEXT" , "skill_id" ) );
			tempSchema.Add( new Schema( "TEXT" , "level_limit" ) );
			tempSchema.Add( new Schema( "TEXT" , "effect_type" ) );
			tempSchema.Add( new Schema( "TEXT" , "effect_value" ) );
			tempSchema.Add( new Schema( "TEXT" , "effect_value_up_rate" ) );
			tempSchema.Add( new Schema( "TEXT" , "start_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "end_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "special_skill_id" ) );
			tempSchema.Add( new Schema( "TEXT" , "special_start_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "special_end_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "permanent_special_skill_flg" ) );
			tempSchema.Add( new Schema( "TEXT" , "special_trigering_type" ) );
			tempSchema.Add( new Schema( "TEXT" , "special_trigering_object_id" ) );
			tempSchema.Add( new Schema( "TEXT" , "delete_flg" ) );
			tempSchema.Add( new Schema( "TEXT" , "insert_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "update_date" ) );
			// Passes the complete list to the base implementation in a single call.
			base.setSchema (tempSchema);
		}
        /**
         * カラムを直列化して返すメソッド.
         */
        public override List<Column> serialize()
		{
			// Each column carries ConditionType.None and ConjuctionType.None, so the list holds
			// only column names and current values, in setSchema order.
			List<Column> listData = new List<Column>();
			listData.Add( new Column( "id" , this.Id , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "name" , this.Name , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "caption" , this.Caption , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "skill_id" , this.SkillId , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "level_limit" , this.LevelLimit , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "effect_type" , this.EffectType , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "effect_value" , this.EffectValue , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "effect_value_up_rate" , this.EffectValueUpRate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "start_date" , this.StartDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "end_date" , this.EndDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "special_skill_id" , this.SpecialSkillId , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "special_start_date" , this.SpecialStartDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "special_end_date" , this.SpecialEndDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "permanent_special_skill_flg" , this.PermanentSpecialSkillFlg , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "special_trigering_type" , this.SpecialTrigeringType , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "special_trigering_object_id" , this.SpecialTrigeringObjectId , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "delete_flg" , this.DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "insert_date" , this.InsertDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "update_date" , this.UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			// Returns the result of the base serialize applied to these nineteen columns.
			return base.serialize(listData);
		}
        /**
         * objectをデシリアライズしてロードするメソッド.
         */
        public override void deserialize(Hashtable param)
		{
			// Base fields are loaded before the subclass fields; each cast below sets null for a
			// missing key and throws InvalidCastException if the Hashtable holds a value that is
			// not a string.
			base.deserialize(param);
			this.Id = (string)param[ "id" ];
			this.Name = (string)param[ "name" ];
			this.Caption = (string)param[ "caption" ];
			this.SkillId = (string)param[ "skill_id" ];
			this.LevelLimit = (string)param[ "level_limit" ];
			this.EffectType = (string)param[ "effect_type" ];
			this.EffectValue = (string)param[ "effect_value" ];
			this.EffectValueUpRate = (string)param[ "effect_value_up_rate" ];
			this.StartDate = (string)param[ "start_date" ];
			this.EndDate = (string)param[ "end_date" ];
			this.SpecialSkillId = (string)param[ "special_skill_id" ];
			this.SpecialStartDate = (string)param[ "special_start_date" ];
			this.SpecialEndDate = (string)param[ "special_end_date" ];
			this.PermanentSpecialSkillFlg = (string)param[ "permanent_special_skill_flg" ];
			this.SpecialTrigeringType = (string)param[ "special_trigering_type" ];
			this.SpecialTrigeringObjectId = (string)param[ "special_trigering_object_id" ];
			this.DeleteFlg = (string)param[ "delete_flg" ];
			this.InsertDate = (string)param[ "insert_date" ];
			this.UpdateDate = (string)param[ "update_date" ];
		}
        /**
         * データベースに収める用のテーブルを作成するメソッド.
         */
        public Dictionary<string , object> createTable()
		{
			// Uses the same keys createEquipmentOption reads, so the result can be passed back
			// into it to build an equal copy.
			var table = new Dictionary<string , object>();
			// Dictionary.Add throws ArgumentException on a duplicate key, so each name may appear
			// only once; null properties become null values.
			table.Add( "id",Id );
			table.Add( "name",Name );
			table.Add( "caption",Caption );
			table.Add( "skill_id",SkillId );
			table.Add( "level_limit",LevelLimit );
			table.Add( "effect_type",EffectType );
			table.Add( "effect_value",EffectValue );
			table.Add( "effect_value_up_rate",EffectValueUpRate );
			table.Add( "start_date",StartDate );
			table.Add( "end_date",EndDate );
			table.Add( "special_skill_id",SpecialSkillId );
			table.Add( "special_start_date",SpecialStartDate );
			table.Add( "special_end_date",SpecialEndDate );
			table.Add( "permanent_special_skill_flg",PermanentSpecialSkillFlg );
			table.Add( "special_trigering_type",SpecialTrigeringType );
			table.Add( "special_trigering_object_id",SpecialTrigeringObjectId );
			table.Add( "delete_flg",DeleteFlg );
			table.Add( "insert_date",InsertDate );
			table.Add( "update_date",UpdateDate );
			return table;
		}
	}

}
