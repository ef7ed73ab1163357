/*
 * Holds one row of the event_point master table as six string properties and converts it between
 * several shapes. createEventPoint fills a new instance from a string-keyed map, while deserialize
 * fills an existing one from a Hashtable after the base class has handled it. serialize and
 * createTable turn the properties back into a Column list and a Dictionary. setSchema declares the
 * same six keys, all TEXT with id as the primary key, so every method depends on identical key
 * spellings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model.Master
{
    public class EventPoint : ModelBaseForMaster
	{
        public static class Constants
        {
            public const string TableName = "event_point";
        }
        ///
        /// Constructor
        ///
        public EventPoint()
        {
        }

        public override string TableName
        {
            get{
                return Constants.TableName;
            }
        }
		///<summary>イベント利用ポイントID</summary> 
		public string Id
		{ 
			get;
			set;
		}

		///<summary>イベントID</summary> 
		public string EventId
		{
			get;
			set;
		}


		///<summary>イベント利用ポイント名称</summary> 
		public string Name
		{ 
			get;
			set;
		}

		///<summary>削除フラグ</summary> 
		public string DeleteFlg
		{ 
			get;
			set;
		}


        public string InsertDate
		{ 
			get;
			set;
		}

		public string UpdateDate
		{ 
			get;
			set;
		}


        /// <summary>
        /// Each key is read through ModelsHelper.TryGetValue and passed through Convert.ToString,
        /// so a numeric value such as 7 is stored as the text "7" rather than rejected.
        /// </summary>
        public static EventPoint createEventPoint(IDictionary<string, object >param )
        {
            var result =                new EventPoint ();

            result.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "id"));
            result.EventId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "event_id"));
            result.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "name"));
            result.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "delete_flg"));
            result.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "insert_date"));
            result.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "update_date"));
			return result;
        }


		/// <summary>
		/// Column order here matches serialize and createTable; a new column has to be added to
		/// this list and to the other four mapping methods under exactly the same key.
		/// </summary>
		protected override void setSchema( List<Schema> Param)
		{
			 
		    var List = new List<Schema>();
			
			List.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));

			
			List.Add(new Schema("TEXT", "event_id" ));
			
			List.Add(new Schema("TEXT", "name" ));
			
			List.Add(new Schema("TEXT", "delete_flg" ));
			
			List.Add(new Schema("TEXT", "insert_date" ));
			
			List.Add(new Schema("TEXT", "update_date" ));
			

			
			base.setSchema(List);
		}

		
		public override List<Column> serialize() 
		{
			List<Column> List = new List<Column>();
			
			List.Add(new Column("id",  Id) );
			List.Add(new Column("event_id",  EventId) );
			List.Add(new Column("name",  Name) );
			List.Add(new Column("delete_flg",  DeleteFlg) );
			List.Add(new Column("insert_date",  InsertDate) );
			List.Add(new Column("update_date",  UpdateDate) );
			return base.serialize(List);
		}

		/// <summary>
		/// テーブルから取得してきた値をこのインスタンスにセットしていきます。
		/// </summary>
		/// <param name="param">From table.</param>
		public override void deserialize(Hashtable param ) 
		{
			// The base class sees the Hashtable first, and the casts below then overwrite every
			// property: an absent key leaves the property null, and a value that is not a string,
			// such as a boxed integer, throws InvalidCastException.
			base.deserialize(param);

			Id = (string)param["id"];
			EventId = (string)param["event_id"];
			Name = (string)param["name"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		/// <summary>
		/// テーブル情報を作ります。
		/// </summary>
		/// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each column name may
            // appear only once in this method.
            var result = new Dictionary<string,object>();
            result.Add("id", Id );
            result.Add("event_id", EventId );
            result.Add("name", Name );
            result.Add("delete_flg", DeleteFlg );
            result.Add("insert_date", InsertDate );
            result.Add("update_date", UpdateDate );
            return result;
        }

    }
}
