/*
 * Maps one row of the message master table, eight text columns with id as primary key, to string
 * properties. A row enters through createMessage from a dictionary, with each value converted by
 * Convert.ToString, or through deserialize from a Hashtable, with each value cast to string. It
 * leaves through serialize as Column pairs or through createTable as a dictionary, and setSchema
 * declares the same TEXT layout. The column names are literals repeated in all five methods.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class Message : ModelBaseForMaster
	{
		public Message ()
		{
		}
		public override string TableName {
			get {
				return "message";
			}
		}
		public string Id{ get; set; }
		public string Category{ get; set; }
		public string Name{ get; set; }
		/// <summary>
		/// Holds the message column. C# does not let a member share the name of its enclosing
		/// class, so the property is called MessageData while the column key stays "message".
		/// </summary>
		public string MessageData{ get; set; }
		public string Memo{ get; set; }
		public string DeleteFlg{ get; set; }
		public string InsertDate{ get; set; }
		public string UpdateDate{ get; set; }
		

		/// <summary>
		/// Converts each looked-up value with Convert.ToString, so non-string values become strings
		/// and a null lookup result becomes an empty string.
		/// </summary>
		public static Message 
		createMessage (IDictionary<string, object> param)
		{
			Message model = new Message ();
			model.Id =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "id"));
			model.Category =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "category"));
			model.Name =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "name"));
			// The "message" key fills MessageData; the same pairing is repeated in setSchema,
			// serialize, deserialize and createTable.
			model.MessageData =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "message"));
			model.Memo =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "memo"));
			model.DeleteFlg =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "delete_flg"));
			model.InsertDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "insert_date"));
			model.UpdateDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "update_date"));
			return model;
		}

		/// <summary>
		/// Builds eight TEXT columns in the order serialize uses, marks only id as primary key, and
		/// passes them to the base class.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
      List<Schema> Schema = new List<Schema>();
      
			Schema.Add (new Schema("TEXT", "id", UnityLibs.Schema.Attribute.Primary_Key));
			Schema.Add (new Schema("TEXT", "category"));
			Schema.Add (new Schema("TEXT", "name"));
			Schema.Add (new Schema("TEXT", "message"));
			Schema.Add (new Schema("TEXT", "memo"));
			Schema.Add (new Schema("TEXT", "delete_flg"));
			Schema.Add (new Schema("TEXT", "insert_date"));
			Schema.Add (new Schema("TEXT", "update_date"));
      base.setSchema (Schema);
		}

		public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id));
			columns.Add(new Column("category", Category));
			columns.Add(new Column("name", Name));
			columns.Add(new Column("message", MessageData));
			columns.Add(new Column("memo", Memo));
			columns.Add(new Column("delete_flg", DeleteFlg));
			columns.Add(new Column("insert_date", InsertDate));
			columns.Add(new Column("update_date", UpdateDate));
      return base.serialize (columns);
    }

    /// <summary>
    /// Casts each Hashtable value to string. A missing key gives null, unlike the factory method,
    /// which gives ""; a non-string value throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
			this.Id =  (string)param["id"];
			this.Category =  (string)param["category"];
			this.Name =  (string)param["name"];
			this.MessageData =  (string)param["message"];
			this.Memo =  (string)param["memo"];
			this.DeleteFlg =  (string)param["delete_flg"];
			this.InsertDate =  (string)param["insert_date"];
			this.UpdateDate =  (string)param["update_date"];
    }

		/// <summary>
		/// Creates the table.
		/// </summary>
		/// <returns> Dictionary<string, object></returns>
    public Dictionary<string, object> createTable()
    {
			// Returns a new dictionary of the eight columns; Add throws on a repeated key, so each
			// name appears once.
			Dictionary<string, object> ret = new Dictionary<string, object>();
			ret.Add("id", this.Id);
			ret.Add("category", this.Category);
			ret.Add("name", this.Name);
			ret.Add("message", this.MessageData);
			ret.Add("memo", this.Memo);
			ret.Add("delete_flg", this.DeleteFlg);
			ret.Add("insert_date", this.InsertDate);
			ret.Add("update_date", this.UpdateDate);
			return ret;
    }

    /// <summary>
    /// Compile-time copy of the table name; keep it equal to the TableName override.
    /// </summary>
    public static class Constants
    {
      /// <summary>
      /// This value represents the actual name of the model it's defined in.
      /// </summary>
      public const string TableName = "message";
    }

	}

}
