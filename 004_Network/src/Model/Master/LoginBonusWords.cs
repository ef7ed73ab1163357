/*
 * Maps one row of the login_bonus_words master table, seven text columns with id as primary key,
 * to string properties. Values arrive from a dictionary through createLoginBonusWords or from a
 * Hashtable through deserialize. They leave through serialize as Column pairs or through
 * createTable as a dictionary, and setSchema declares the matching TEXT layout. Each column name
 * is written out in all five methods, which must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	public class LoginBonusWords : ModelBaseForMaster
	{
		public LoginBonusWords ()
		{
		}

		public override string TableName {
			get {
				return "login_bonus_words";
			}
		}
	
		public string Id{ get; set; }
		/// <summary>
		/// Group number is kept as text, so a numeric group_no such as 3 becomes "3" in the factory
		/// method.
		/// </summary>
		public string GroupNo{ get; set; }
		public string Words{ get; set; }
		public string WordsType{ get; set; }
		public string DeleteFlg{ get; set; }
		public string InsertDate{ get; set; }
		public string UpdateDate{ get; set; }
		

		/// <summary>
		/// Converts each looked-up value with Convert.ToString, so a number becomes its string form
		/// and a null lookup result becomes an empty string.
		/// </summary>
		public static LoginBonusWords 
		createLoginBonusWords (IDictionary<string, object> param)
		{
			LoginBonusWords model = new LoginBonusWords ();
			model.Id =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "id"));
			model.GroupNo =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "group_no"));
			model.Words =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "words"));
			model.WordsType =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "words_type"));
			model.DeleteFlg =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "delete_flg"));
			model.InsertDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "insert_date"));
			model.UpdateDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "update_date"));
			return model;
		}

		/// <summary>
		/// Builds seven TEXT columns in the order serialize uses, marks only id as primary key, and
		/// passes the list to the base class.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
      List<Schema> Schema = new List<Schema>();
      
			Schema.Add (new Schema("TEXT", "id", UnityLibs.Schema.Attribute.Primary_Key));
			Schema.Add (new Schema("TEXT", "group_no"));
			Schema.Add (new Schema("TEXT", "words"));
			Schema.Add (new Schema("TEXT", "words_type"));
			Schema.Add (new Schema("TEXT", "delete_flg"));
			Schema.Add (new Schema("TEXT", "insert_date"));
			Schema.Add (new Schema("TEXT", "update_date"));
      base.setSchema (Schema);
		}

		public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id));
			columns.Add(new Column("group_no", GroupNo));
			columns.Add(new Column("words", Words));
			columns.Add(new Column("words_type", WordsType));
			columns.Add(new Column("delete_flg", DeleteFlg));
			columns.Add(new Column("insert_date", InsertDate));
			columns.Add(new Column("update_date", UpdateDate));
      return base.serialize (columns);
    }

    /// <summary>
    /// Casts each Hashtable value to string. A missing key yields null, but a non-string value such
    /// as an int throws InvalidCastException, where the factory method would have converted it.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
			this.Id =  (string)param["id"];
			this.GroupNo =  (string)param["group_no"];
			this.Words =  (string)param["words"];
			this.WordsType =  (string)param["words_type"];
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
			// Builds a new dictionary of the seven columns; Add throws on a repeated key, so each
			// name appears once.
			Dictionary<string, object> ret = new Dictionary<string, object>();
			ret.Add("id", this.Id);
			ret.Add("group_no", this.GroupNo);
			ret.Add("words", this.Words);
			ret.Add("words_type", this.WordsType);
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
      public const string TableName = "login_bonus_words";
    }

	}

}
