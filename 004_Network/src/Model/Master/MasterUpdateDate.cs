/*
 * Maps one row of the master_update_date master table to eight string properties, with id as
 * primary key. Each row pairs an identifier and a table_name with last update and last delete
 * dates, all kept as unparsed text. Rows come in through createMasterUpdateDate (a dictionary,
 * converted with Convert.ToString) or through deserialize (a Hashtable, cast to string). They go
 * out through serialize or createTable, while setSchema declares the same TEXT columns, and the
 * column names are repeated in each of these five methods.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class MasterUpdateDate : ModelBaseForMaster
	{
		public MasterUpdateDate ()
		{
		}

		public override string TableName {
			get {
				return "master_update_date";
			}
		}
	
		public string Id{ get; set; }
		/// <summary>
		/// Holds the table_name column. It cannot be called TableName because the class already has
		/// a TableName property naming its own table, and C# allows only one property with that
		/// name.
		/// </summary>
		public string TableNameData{ get; set; }
		public string Identifier{ get; set; }
		/// <summary>
		/// Last update and delete dates are stored exactly as received, with no parsing, so any
		/// date comparison has to work on these strings.
		/// </summary>
		public string LastUpdateDate{ get; set; }
		public string LastDeleteDate{ get; set; }
		public string DeleteFlg{ get; set; }
		public string InsertDate{ get; set; }
		public string UpdateDate{ get; set; }
		

		/// <summary>
		/// Converts each looked-up value with Convert.ToString: a number such as 5 becomes "5", and
		/// a null lookup result becomes an empty string.
		/// </summary>
		public static MasterUpdateDate 
		createMasterUpdateDate (IDictionary<string, object> param)
		{
			MasterUpdateDate model = new MasterUpdateDate ();
			model.Id =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "id"));
			// The "table_name" key fills TableNameData, not the TableName property, which always
			// returns master_update_date.
			model.TableNameData =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "table_name"));
			model.Identifier =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "identifier"));
			model.LastUpdateDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "last_update_date"));
			model.LastDeleteDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "last_delete_date"));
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
			Schema.Add (new Schema("TEXT", "table_name"));
			Schema.Add (new Schema("TEXT", "identifier"));
			Schema.Add (new Schema("TEXT", "last_update_date"));
			Schema.Add (new Schema("TEXT", "last_delete_date"));
			Schema.Add (new Schema("TEXT", "delete_flg"));
			Schema.Add (new Schema("TEXT", "insert_date"));
			Schema.Add (new Schema("TEXT", "update_date"));
      base.setSchema (Schema);
		}

		public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id));
			columns.Add(new Column("table_name", TableNameData));
			columns.Add(new Column("identifier", Identifier));
			columns.Add(new Column("last_update_date", LastUpdateDate));
			columns.Add(new Column("last_delete_date", LastDeleteDate));
			columns.Add(new Column("delete_flg", DeleteFlg));
			columns.Add(new Column("insert_date", InsertDate));
			columns.Add(new Column("update_date", UpdateDate));
      return base.serialize (columns);
    }

    /// <summary>
    /// Casts each Hashtable value to string after the base class has seen the row. A missing key
    /// yields null, while a non-string value throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
			this.Id =  (string)param["id"];
			// Same column-to-property mapping as the factory method: table_name fills
			// TableNameData.
			this.TableNameData =  (string)param["table_name"];
			this.Identifier =  (string)param["identifier"];
			this.LastUpdateDate =  (string)param["last_update_date"];
			this.LastDeleteDate =  (string)param["last_delete_date"];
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
			// name appears once, and null values are allowed.
			Dictionary<string, object> ret = new Dictionary<string, object>();
			ret.Add("id", this.Id);
			ret.Add("table_name", this.TableNameData);
			ret.Add("identifier", this.Identifier);
			ret.Add("last_update_date", this.LastUpdateDate);
			ret.Add("last_delete_date", this.LastDeleteDate);
			ret.Add("delete_flg", this.DeleteFlg);
			ret.Add("insert_date", this.InsertDate);
			ret.Add("update_date", this.UpdateDate);
			return ret;
    }

    /// <summary>
    /// Compile-time copy of this model's own table name, not of the table_name column; keep it
    /// equal to the TableName override.
    /// </summary>
    public static class Constants
    {
      /// <summary>
      /// This value represents the actual name of the model it's defined in.
      /// </summary>
      public const string TableName = "master_update_date";
    }

	}

}
