/*
 * Holds one row of the event_property master table as nine string properties, and is marked
 * Obsolete, so any use of the type raises a compiler warning carrying the attached message.
 * createEventProperty builds an instance from a string-keyed map, while deserialize fills one from
 * a Hashtable after the base class has seen it. serialize and createTable convert the properties
 * back into a Column list and a Dictionary. setSchema declares the same nine keys as TEXT with id
 * as primary key, and unlike the other two master rows here there is no update_date column, so no
 * method reads or writes one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model.Master
{
	/// <summary>
	/// 削除されたテーブルです
	/// </summary>
    [Obsolete("削除されたテーブルです")]
    public class EventProperty : ModelBaseForMaster
	{
        public static class Constants
        {
            public const string TableName = "event_property";
        }
        ///
        /// Constructor
        ///
        public EventProperty()
        {
        }

        public override string TableName
        {
            get{
                return Constants.TableName;
            }
        }
		///<summary>イベント設定ID</summary> 
		public string Id
		{ 
			get;
			set;
		}

		///<summary>カテゴリ</summary> 
		public string Category
		{ 
			get;
			set;
		}


		///<summary>名称</summary> 
		public string Name
		{ 
			get;
			set;
		}


		///<summary>値</summary> 
		public string Value
		{ 
			get;
			set;
		}


		///<summary>開始日</summary> 
		public string StartDate
		{ 
			get;
			set;
		}


		///<summary>終了日</summary> 
		public string EndDate
		{ 
			get;
			set;
		}


		///<summary>メモ</summary> 
		public string Memo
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


        /// <summary>
        /// Has no summary; it is filled from insert_date and is the last column in every mapping of
        /// this class, with no update date after it.
        /// </summary>
        public string InsertDate
		{ 
			get;
			set;
		}



        /// <summary>
        /// Values pass through Convert.ToString, so dates and numbers arrive as text; for example a
        /// number 3 read for "value" is stored as "3".
        /// </summary>
        public static EventProperty createEventProperty(IDictionary<string, object >param )
        {
            var result =                new EventProperty ();

            result.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "id"));
            result.Category = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "category"));
            result.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "name"));
            result.Value = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "value"));
            result.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "start_date"));
            result.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "end_date"));
            result.Memo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "memo"));
            result.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "delete_flg"));
            result.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param,  "insert_date"));
			return result;
        }


		/// <summary>
		/// Keys must match those in serialize, deserialize, createTable and createEventProperty
		/// exactly; StartDate and EndDate are declared TEXT like the rest, so the table keeps them
		/// as plain text.
		/// </summary>
		protected override void setSchema( List<Schema> Param)
		{
			 
		    var List = new List<Schema>();
			
			List.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));

			
			List.Add(new Schema("TEXT", "category" ));
			
			List.Add(new Schema("TEXT", "name" ));
			
			List.Add(new Schema("TEXT", "value" ));
			
			List.Add(new Schema("TEXT", "start_date" ));
			
			List.Add(new Schema("TEXT", "end_date" ));
			
			List.Add(new Schema("TEXT", "memo" ));
			
			List.Add(new Schema("TEXT", "delete_flg" ));
			
			List.Add(new Schema("TEXT", "insert_date" ));
			

			
			base.setSchema(List);
		}

		
		public override List<Column> serialize() 
		{
			List<Column> List = new List<Column>();
			
			List.Add(new Column("id",  Id) );
			List.Add(new Column("category",  Category) );
			List.Add(new Column("name",  Name) );
			List.Add(new Column("value",  Value) );
			List.Add(new Column("start_date",  StartDate) );
			List.Add(new Column("end_date",  EndDate) );
			List.Add(new Column("memo",  Memo) );
			List.Add(new Column("delete_flg",  DeleteFlg) );
			List.Add(new Column("insert_date",  InsertDate) );
			return base.serialize(List);
		}

		/// <summary>
		/// テーブルから取得してきた値をこのインスタンスにセットしていきます。
		/// </summary>
		/// <param name="param">From table.</param>
		public override void deserialize(Hashtable param ) 
		{
			// Runs the base deserialization first; each cast then yields null for an absent key
			// and throws InvalidCastException when the Hashtable holds a non-string, such as a
			// number under value.
			base.deserialize(param);

			Id = (string)param["id"];
			Category = (string)param["category"];
			Name = (string)param["name"];
			Value = (string)param["value"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			Memo = (string)param["memo"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
		}
		/// <summary>
		/// テーブル情報を作ります。
		/// </summary>
		/// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            // Insertion order follows serialize, and a duplicated key would make Dictionary.Add
            // throw ArgumentException.
            var result = new Dictionary<string,object>();
            result.Add("id", Id );
            result.Add("category", Category );
            result.Add("name", Name );
            result.Add("value", Value );
            result.Add("start_date", StartDate );
            result.Add("end_date", EndDate );
            result.Add("memo", Memo );
            result.Add("delete_flg", DeleteFlg );
            result.Add("insert_date", InsertDate );
            return result;
        }

    }
}
