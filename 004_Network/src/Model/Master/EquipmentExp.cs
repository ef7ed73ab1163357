/*
 * Holds one row of the equipment_exp master table as an object with thirteen string properties,
 * and converts it to and from the dictionary, Hashtable and Column-list forms that callers, the
 * model base class and the database table use. A row comes in through createEquipmentExp, which
 * reads a key/value dictionary, or through deserialize, which first passes the Hashtable to the
 * base class and then reads its own keys. It goes back out through serialize as a Column list or
 * through createTable as a dictionary. setSchema declares the same thirteen snake_case names, in
 * the same order, so a new column has to be added to the property list and to all five methods.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;




using ModelsUtil;

using UnityLibs;



namespace Model.Master{
	/// <summary>
	/// Every value is kept as a string, including numbers such as Level, Exp and Hp and the two
	/// dates, so callers must parse them before doing arithmetic or ordered comparisons.
	/// </summary>
	public class EquipmentExp : ModelBaseForMaster

	{

// region Constants

		
		/**
		 * 定数.
		 */
		public static class Constants

		{
			/// <summary>
			/// Name that the TableName property returns; being const, other code can use it without
			/// creating an instance.
			/// </summary>
			public const string TableName = "equipment_exp";
			
		}
        /**
        * @constructor
        */
        public EquipmentExp() : base() 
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
		/// Primary key of the row; it is the only column that setSchema marks with Primary_Key.
		/// </summary>
		public		string		Id  { get; set;}

		public		string		GroupNo  { get; set;}

		public		string		Level  { get; set;}

		public		string		Exp  { get; set;}

		public		string		TotalExp  { get; set;}

		public		string		Hp  { get; set;}

		public		string		Atk  { get; set;}

		public		string		Def  { get; set;}

		public		string		Mdef  { get; set;}

		public		string		Speed  { get; set;}

		public		string		DeleteFlg  { get; set;}

		public		string		InsertDate  { get; set;}

		public		string		UpdateDate  { get; set;}
        /**
          * EquipmentExpを作成するメソッドです.
          */
		public static EquipmentExp createEquipmentExp( IDictionary<string,object> param) {
			// Every property is filled from the dictionary, so a key that is absent or has a
			// different spelling leaves only that property affected and the rest still load.
			EquipmentExp ret = new EquipmentExp ();
			// Convert.ToString(object) turns a null lookup result into an empty string and a
			// non-string value into its text, e.g. a boxed int 12 becomes "12".
			ret.Id = System.Convert.ToString( ModelsHelper.TryGetValue( param , "id" ) );
			ret.GroupNo = System.Convert.ToString( ModelsHelper.TryGetValue( param , "group_no" ) );
			ret.Level = System.Convert.ToString( ModelsHelper.TryGetValue( param , "level" ) );
			ret.Exp = System.Convert.ToString( ModelsHelper.TryGetValue( param , "exp" ) );
			ret.TotalExp = System.Convert.ToString( ModelsHelper.TryGetValue( param , "total_exp" ) );
			ret.Hp = System.Convert.ToString( ModelsHelper.TryGetValue( param , "hp" ) );
			ret.Atk = System.Convert.ToString( ModelsHelper.TryGetValue( param , "atk" ) );
			ret.Def = System.Convert.ToString( ModelsHelper.TryGetValue( param , "def" ) );
			ret.Mdef = System.Convert.ToString( ModelsHelper.TryGetValue( param , "mdef" ) );
			ret.Speed = System.Convert.ToString( ModelsHelper.TryGetValue( param , "speed" ) );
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
			List<Schema> tempSchema = new List<Schema>();
			// All thirteen columns are declared TEXT to match the string properties; only id
			// carries the Primary_Key attribute.
			tempSchema.Add( new Schema( "TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key} ) );
			tempSchema.Add( new Schema( "TEXT" , "group_no" ) );
			tempSchema.Add( new Schema( "TEXT" , "level" ) );
			tempSchema.Add( new Schema( "TEXT" , "exp" ) );
			tempSchema.Add( new Schema( "TEXT" , "total_exp" ) );
			tempSchema.Add( new Schema( "TEXT" , "hp" ) );
			tempSchema.Add( new Schema( "TEXT" , "atk" ) );
			tempSchema.Add( new Schema( "TEXT" , "def" ) );
			tempSchema.Add( new Schema( "TEXT" , "mdef" ) );
			tempSchema.Add( new Schema( "TEXT" , "speed" ) );
			tempSchema.Add( new Schema( "TEXT" , "delete_flg" ) );
			tempSchema.Add( new Schema( "TEXT" , "insert_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "update_date" ) );
			base.setSchema (tempSchema);
		}
        /**
         * カラムを直列化して返すメソッド.
         */
        public override List<Column> serialize()
		{
			List<Column> listData = new List<Column>();
			// Each column is given ConditionType.None and ConjuctionType.None, so the list holds
			// plain name/value pairs in setSchema order.
			listData.Add( new Column( "id" , this.Id , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "group_no" , this.GroupNo , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "level" , this.Level , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "exp" , this.Exp , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "total_exp" , this.TotalExp , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "hp" , this.Hp , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "atk" , this.Atk , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "def" , this.Def , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "mdef" , this.Mdef , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "speed" , this.Speed , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "delete_flg" , this.DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "insert_date" , this.InsertDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "update_date" , this.UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			// The returned list is whatever the base serialize builds from these columns.
			return base.serialize(listData);
		}
        /**
         * objectをデシリアライズしてロードするメソッド.
         */
        public override void deserialize(Hashtable param)
		{
			// The base class reads the Hashtable first; each property then takes a direct string
			// cast, so a missing key yields null, while a value of another type, such as a boxed
			// int, throws InvalidCastException.
			base.deserialize(param);
			this.Id = (string)param[ "id" ];
			this.GroupNo = (string)param[ "group_no" ];
			this.Level = (string)param[ "level" ];
			this.Exp = (string)param[ "exp" ];
			this.TotalExp = (string)param[ "total_exp" ];
			this.Hp = (string)param[ "hp" ];
			this.Atk = (string)param[ "atk" ];
			this.Def = (string)param[ "def" ];
			this.Mdef = (string)param[ "mdef" ];
			this.Speed = (string)param[ "speed" ];
			this.DeleteFlg = (string)param[ "delete_flg" ];
			this.InsertDate = (string)param[ "insert_date" ];
			this.UpdateDate = (string)param[ "update_date" ];
		}
        /**
         * データベースに収める用のテーブルを作成するメソッド.
         */
        public Dictionary<string , object> createTable()
		{
			// The keys match those createEquipmentExp reads, so its output can be fed back into
			// it; null properties are stored as null values.
			var table = new Dictionary<string , object>();
			// Dictionary.Add throws ArgumentException on a repeated key, so each column name may
			// appear only once in this list.
			table.Add( "id",Id );
			table.Add( "group_no",GroupNo );
			table.Add( "level",Level );
			table.Add( "exp",Exp );
			table.Add( "total_exp",TotalExp );
			table.Add( "hp",Hp );
			table.Add( "atk",Atk );
			table.Add( "def",Def );
			table.Add( "mdef",Mdef );
			table.Add( "speed",Speed );
			table.Add( "delete_flg",DeleteFlg );
			table.Add( "insert_date",InsertDate );
			table.Add( "update_date",UpdateDate );
			return table;
		}
	}

}
