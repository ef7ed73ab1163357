/*
 * Holds one row of the event master table as an object with fifteen string properties and converts
 * it between several key/value forms. createEvent builds a new instance from a caller's
 * dictionary, turning every value into text, and deserialize refills an instance from a Hashtable
 * after passing it to the base class. serialize returns the values as a Column list through the
 * base class, createTable returns them as a plain dictionary, and setSchema declares the fifteen
 * names as TEXT columns with id as primary key. All five methods use the same snake_case keys in
 * the same order, so each column change has to touch every one of them.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;




using ModelsUtil;

using UnityLibs;



namespace Model.Master{
	/// <summary>
	/// Every value, including ids, order numbers, flags and the three dates, is kept as a string,
	/// so callers parse before sorting or comparing.
	/// </summary>
	public class Event : ModelBaseForMaster

	{

// region Constants

		
		/**
		 * 定数.
		 */
		public static class Constants

		{
			/// <summary>
			/// Table name returned by TableName; being const, it can be used without an instance.
			/// </summary>
			public const string TableName = "event";
			
		}
        /**
        * @constructor
        */
        public Event() : base() 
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
		/// Primary key; the only column setSchema marks Primary_Key.
		/// </summary>
		public		string		Id  { get; set;}

		public		string		Name  { get; set;}

		public		string		Caption  { get; set;}

		public		string		ContentType  { get; set;}

		public		string		ContentId  { get; set;}

		public		string		Url  { get; set;}

		public		string		BannerImageId  { get; set;}

		/// <summary>
		/// DisplayStartDate, StartDate and EndDate are plain text, so comparing them with the
		/// current time means parsing each into a date first.
		/// </summary>
		public		string		DisplayStartDate  { get; set;}

		public		string		StartDate  { get; set;}

		public		string		EndDate  { get; set;}

		/// <summary>
		/// Ordering by this value as text puts "10" before "9", so it has to be parsed as a number
		/// before sorting.
		/// </summary>
		public		string		OrderNo  { get; set;}

		/// <summary>
		/// Flag held as a string; a check on it compares text, not a bool.
		/// </summary>
		public		string		HideFlg  { get; set;}

		public		string		DeleteFlg  { get; set;}

		public		string		InsertDate  { get; set;}

		public		string		UpdateDate  { get; set;}
        /**
          * Eventを作成するメソッドです.
          */
		public static Event createEvent( IDictionary<string,object> param) {
			// Each property is filled from its own key, so a key that is absent affects only that
			// one property.
			Event ret = new Event ();
			// Convert.ToString(object) turns a null lookup into an empty string and a boxed number
			// into its text, e.g. OrderNo 3 becomes "3".
			ret.Id = System.Convert.ToString( ModelsHelper.TryGetValue( param , "id" ) );
			ret.Name = System.Convert.ToString( ModelsHelper.TryGetValue( param , "name" ) );
			ret.Caption = System.Convert.ToString( ModelsHelper.TryGetValue( param , "caption" ) );
			ret.ContentType = System.Convert.ToString( ModelsHelper.TryGetValue( param , "content_type" ) );
			ret.ContentId = System.Convert.ToString( ModelsHelper.TryGetValue( param , "content_id" ) );
			ret.Url = System.Convert.ToString( ModelsHelper.TryGetValue( param , "url" ) );
			ret.BannerImageId = System.Convert.ToString( ModelsHelper.TryGetValue( param , "banner_image_id" ) );
			ret.DisplayStartDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "display_start_date" ) );
			ret.StartDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "start_date" ) );
			ret.EndDate = System.Convert.ToString( ModelsHelper.TryGetValue( param , "end_date" ) );
			ret.OrderNo = System.Convert.ToString( ModelsHelper.TryGetValue( param , "order_no" ) );
			ret.HideFlg = System.Convert.ToString( ModelsHelper.TryGetValue( param , "hide_flg" ) );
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
			// All fifteen columns are TEXT to match the string properties; only id has the
			// Primary_Key attribute.
			List<Schema> tempSchema = new List<Schema>();
			tempSchema.Add( new Schema( "TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key} ) );
			tempSchema.Add( new Schema( "TEXT" , "name" ) );
			tempSchema.Add( new Schema( "TEXT" , "caption" ) );
			tempSchema.Add( new Schema( "TEXT" , "content_type" ) );
			tempSchema.Add( new Schema( "TEXT" , "content_id" ) );
			tempSchema.Add( new Schema( "TEXT" , "url" ) );
			tempSchema.Add( new Schema( "TEXT" , "banner_image_id" ) );
			tempSchema.Add( new Schema( "TEXT" , "display_start_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "start_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "end_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "order_no" ) );
			tempSchema.Add( new Schema( "TEXT" , "hide_flg" ) );
			tempSchema.Add( new Schema( "TEXT" , "delete_flg" ) );
			tempSchema.Add( new Schema( "TEXT" , "insert_date" ) );
			tempSchema.Add( new Schema( "TEXT" , "update_date" ) );
			// Hands the complete list to the base implementation in a single call.
			base.setSchema (tempSchema);
		}
        /**
         * カラムを直列化して返すメソッド.
         */
        public override List<Column> serialize()
		{
			// ConditionType.None and ConjuctionType.None on each column leave only name/value
			// pairs, in setSchema order.
			List<Column> listData = new List<Column>();
			listData.Add( new Column( "id" , this.Id , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "name" , this.Name , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "caption" , this.Caption , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "content_type" , this.ContentType , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "content_id" , this.ContentId , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "url" , this.Url , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "banner_image_id" , this.BannerImageId , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "display_start_date" , this.DisplayStartDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "start_date" , this.StartDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "end_date" , this.EndDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "order_no" , this.OrderNo , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "hide_flg" , this.HideFlg , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "delete_flg" , this.DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "insert_date" , this.InsertDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			listData.Add( new Column( "update_date" , this.UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None ) );
			// Returns what the base serialize produces from these fifteen columns.
			return base.serialize(listData);
		}
        /**
         * objectをデシリアライズしてロードするメソッド.
         */
        public override void deserialize(Hashtable param)
		{
			// The base class reads the Hashtable first; the casts below give null for a missing
			// key, unlike createEvent's empty string, and throw InvalidCastException for a value
			// that is not a string.
			base.deserialize(param);
			this.Id = (string)param[ "id" ];
			this.Name = (string)param[ "name" ];
			this.Caption = (string)param[ "caption" ];
			this.ContentType = (string)param[ "content_type" ];
			this.ContentId = (string)param[ "content_id" ];
			this.Url = (string)param[ "url" ];
			this.BannerImageId = (string)param[ "banner_image_id" ];
			this.DisplayStartDate = (string)param[ "display_start_date" ];
			this.StartDate = (string)param[ "start_date" ];
			this.EndDate = (string)param[ "end_date" ];
			this.OrderNo = (string)param[ "order_no" ];
			this.HideFlg = (string)param[ "hide_flg" ];
			this.DeleteFlg = (string)param[ "delete_flg" ];
			this.InsertDate = (string)param[ "insert_date" ];
			this.UpdateDate = (string)param[ "update_date" ];
		}
        /**
         * データベースに収める用のテーブルを作成するメソッド.
         */
        public Dictionary<string , object> createTable()
		{
			// Uses the same keys createEvent reads, so the result can be passed back into it to
			// rebuild an equal instance.
			var table = new Dictionary<string , object>();
			// Dictionary.Add throws ArgumentException on a repeated key, so each name appears
			// once; null properties are stored as null values.
			table.Add( "id",Id );
			table.Add( "name",Name );
			table.Add( "caption",Caption );
			table.Add( "content_type",ContentType );
			table.Add( "content_id",ContentId );
			table.Add( "url",Url );
			table.Add( "banner_image_id",BannerImageId );
			table.Add( "display_start_date",DisplayStartDate );
			table.Add( "start_date",StartDate );
			table.Add( "end_date",EndDate );
			table.Add( "order_no",OrderNo );
			table.Add( "hide_flg",HideFlg );
			table.Add( "delete_flg",DeleteFlg );
			table.Add( "insert_date",InsertDate );
			table.Add( "update_date",UpdateDate );
			return table;
		}
	}

}
