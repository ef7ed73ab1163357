/*
 * Maps one row of the login_bonus_group master table to an object whose twenty-one columns are all
 * held as strings. Rows come in two ways. createLoginBonusGroup reads a string-keyed dictionary
 * and converts each value with Convert.ToString. deserialize reads a Hashtable and casts each
 * value to string. setSchema describes the same columns as TEXT with id as primary key, and
 * serialize and createTable emit them back out as Column pairs or as a dictionary. The snake_case
 * column names are repeated as literals in all five of these methods, so a column that is added or
 * renamed must change in every one of them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
	/// <summary>
	/// Master-data model with no logic beyond column mapping; it overrides setSchema, serialize and
	/// deserialize from ModelBaseForMaster and calls the base version in each.
	/// </summary>
	public class LoginBonusGroup : ModelBaseForMaster
	{
		public LoginBonusGroup ()
		{
		}

		/// <summary>
		/// Returns the same literal as Constants.TableName below. The property needs an instance
		/// and the constant does not, so the two strings must be changed together or they will
		/// disagree.
		/// </summary>
		public override string TableName {
			get {
				return "login_bonus_group";
			}
		}
	
		/// <summary>
		/// Primary key column of the schema, kept as a string like every other field, so an id
		/// delivered as a number such as 7 is stored as "7" by the factory method.
		/// </summary>
		public string Id{ get; set; }
		public string Name{ get; set; }
		public string Category{ get; set; }
		public string MessageId{ get; set; }
		public string GiftBoxCaption{ get; set; }
		/// <summary>
		/// Start and end dates are plain strings and are neither parsed nor validated here, so a
		/// malformed date passes through every method unchanged.
		/// </summary>
		public string StartDate{ get; set; }
		public string EndDate{ get; set; }
		public string ComebackDay{ get; set; }
		public string BeginnerDate{ get; set; }
		public string EventId{ get; set; }
		public string PremiumMemberId{ get; set; }
		public string NextLoginBonusGroupId{ get; set; }
		/// <summary>
		/// Priority is also text: a numeric value such as 10 becomes "10", and an ordinal string
		/// comparison puts "10" before "9".
		/// </summary>
		public string Priority{ get; set; }
		public string EventUrl{ get; set; }
		public string BannerImageId{ get; set; }
		public string ResourceId{ get; set; }
		public string WordsGroupNo{ get; set; }
		public string NaviVoiceId{ get; set; }
		/// <summary>
		/// The delete flag is copied as stored; nothing in this class filters rows by it.
		/// </summary>
		public string DeleteFlg{ get; set; }
		public string InsertDate{ get; set; }
		public string UpdateDate{ get; set; }
		

		/// <summary>
		/// Builds a model from a decoded key/value map. Each column is looked up by its snake_case
		/// key and passed through Convert.ToString, so numbers, booleans and strings all end up as
		/// strings, and a null lookup result becomes an empty string rather than null.
		/// </summary>
		public static LoginBonusGroup 
		createLoginBonusGroup (IDictionary<string, object> param)
		{
			LoginBonusGroup model = new LoginBonusGroup ();
			// Example: with param {"id": 12} the lookup yields a boxed 12 and Id becomes "12". If
			// the lookup for a key yields null, the property becomes "" because
			// Convert.ToString(object) maps null to String.Empty.
			model.Id =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "id"));
			model.Name =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "name"));
			model.Category =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "category"));
			model.MessageId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "message_id"));
			model.GiftBoxCaption =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "gift_box_caption"));
			model.StartDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "start_date"));
			model.EndDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "end_date"));
			model.ComebackDay =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "comeback_day"));
			model.BeginnerDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "beginner_date"));
			model.EventId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "event_id"));
			model.PremiumMemberId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "premium_member_id"));
			model.NextLoginBonusGroupId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "next_login_bonus_group_id"));
			model.Priority =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "priority"));
			model.EventUrl =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "event_url"));
			model.BannerImageId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "banner_image_id"));
			model.ResourceId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "resource_id"));
			model.WordsGroupNo =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "words_group_no"));
			model.NaviVoiceId =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "navi_voice_id"));
			model.DeleteFlg =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "delete_flg"));
			model.InsertDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "insert_date"));
			model.UpdateDate =   System.Convert.ToString(ModelsHelper.TryGetValue<string, object> (param, "update_date"));
			return model;
		}

		/// <summary>
		/// Describes the table to the base class with a freshly built list of TEXT columns, in the
		/// same order that serialize emits them.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
      List<Schema> Schema = new List<Schema>();
      
			// Only id carries the primary key attribute, so two rows with the same id string
			// collide on that key.
			Schema.Add (new Schema("TEXT", "id", UnityLibs.Schema.Attribute.Primary_Key));
			Schema.Add (new Schema("TEXT", "name"));
			Schema.Add (new Schema("TEXT", "category"));
			Schema.Add (new Schema("TEXT", "message_id"));
			Schema.Add (new Schema("TEXT", "gift_box_caption"));
			Schema.Add (new Schema("TEXT", "start_date"));
			Schema.Add (new Schema("TEXT", "end_date"));
			Schema.Add (new Schema("TEXT", "comeback_day"));
			Schema.Add (new Schema("TEXT", "beginner_date"));
			Schema.Add (new Schema("TEXT", "event_id"));
			Schema.Add (new Schema("TEXT", "premium_member_id"));
			Schema.Add (new Schema("TEXT", "next_login_bonus_group_id"));
			Schema.Add (new Schema("TEXT", "priority"));
			Schema.Add (new Schema("TEXT", "event_url"));
			Schema.Add (new Schema("TEXT", "banner_image_id"));
			Schema.Add (new Schema("TEXT", "resource_id"));
			Schema.Add (new Schema("TEXT", "words_group_no"));
			Schema.Add (new Schema("TEXT", "navi_voice_id"));
			Schema.Add (new Schema("TEXT", "delete_flg"));
			Schema.Add (new Schema("TEXT", "insert_date"));
			Schema.Add (new Schema("TEXT", "update_date"));
      base.setSchema (Schema);
		}

		/// <summary>
		/// Turns the current property values into name/value Column pairs, one per schema column
		/// and in schema order, and returns whatever the base class builds from them. Null
		/// properties are passed as null and are not converted.
		/// </summary>
		public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id));
			columns.Add(new Column("name", Name));
			columns.Add(new Column("category", Category));
			columns.Add(new Column("message_id", MessageId));
			columns.Add(new Column("gift_box_caption", GiftBoxCaption));
			columns.Add(new Column("start_date", StartDate));
			columns.Add(new Column("end_date", EndDate));
			columns.Add(new Column("comeback_day", ComebackDay));
			columns.Add(new Column("beginner_date", BeginnerDate));
			columns.Add(new Column("event_id", EventId));
			columns.Add(new Column("premium_member_id", PremiumMemberId));
			columns.Add(new Column("next_login_bonus_group_id", NextLoginBonusGroupId));
			columns.Add(new Column("priority", Priority));
			columns.Add(new Column("event_url", EventUrl));
			columns.Add(new Column("banner_image_id", BannerImageId));
			columns.Add(new Column("resource_id", ResourceId));
			columns.Add(new Column("words_group_no", WordsGroupNo));
			columns.Add(new Column("navi_voice_id", NaviVoiceId));
			columns.Add(new Column("delete_flg", DeleteFlg));
			columns.Add(new Column("insert_date", InsertDate));
			columns.Add(new Column("update_date", UpdateDate));
      return base.serialize (columns);
    }

    /// <summary>
    /// Fills the properties from a Hashtable row after handing that row to the base class. Each
    /// value is cast with (string), which behaves differently from the factory method: a missing
    /// key gives null, because the Hashtable indexer returns null, and a non-string value throws
    /// InvalidCastException instead of being converted.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
			// Example: a row with "id" = "12" sets Id to "12", but a row with "id" = 12 stored as
			// an int throws at this cast.
			this.Id =  (string)param["id"];
			this.Name =  (string)param["name"];
			this.Category =  (string)param["category"];
			this.MessageId =  (string)param["message_id"];
			this.GiftBoxCaption =  (string)param["gift_box_caption"];
			this.StartDate =  (string)param["start_date"];
			this.EndDate =  (string)param["end_date"];
			this.ComebackDay =  (string)param["comeback_day"];
			this.BeginnerDate =  (string)param["beginner_date"];
			this.EventId =  (string)param["event_id"];
			this.PremiumMemberId =  (string)param["premium_member_id"];
			this.NextLoginBonusGroupId =  (string)param["next_login_bonus_group_id"];
			this.Priority =  (string)param["priority"];
			this.EventUrl =  (string)param["event_url"];
			this.BannerImageId =  (string)param["banner_image_id"];
			this.ResourceId =  (string)param["resource_id"];
			this.WordsGroupNo =  (string)param["words_group_no"];
			this.NaviVoiceId =  (string)param["navi_voice_id"];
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
			// Returns the same twenty-one column/value pairs as a new dictionary keyed by column
			// name. Dictionary.Add throws on a repeated key, so each name may appear only once;
			// values may be null, and this method only builds the dictionary.
			Dictionary<string, object> ret = new Dictionary<string, object>();
			ret.Add("id", this.Id);
			ret.Add("name", this.Name);
			ret.Add("category", this.Category);
			ret.Add("message_id", this.MessageId);
			ret.Add("gift_box_caption", this.GiftBoxCaption);
			ret.Add("start_date", this.StartDate);
			ret.Add("end_date", this.EndDate);
			ret.Add("comeback_day", this.ComebackDay);
			ret.Add("beginner_date", this.BeginnerDate);
			ret.Add("event_id", this.EventId);
			ret.Add("premium_member_id", this.PremiumMemberId);
			ret.Add("next_login_bonus_group_id", this.NextLoginBonusGroupId);
			ret.Add("priority", this.Priority);
			ret.Add("event_url", this.EventUrl);
			ret.Add("banner_image_id", this.BannerImageId);
			ret.Add("resource_id", this.ResourceId);
			ret.Add("words_group_no", this.WordsGroupNo);
			ret.Add("navi_voice_id", this.NaviVoiceId);
			ret.Add("delete_flg", this.DeleteFlg);
			ret.Add("insert_date", this.InsertDate);
			ret.Add("update_date", this.UpdateDate);
			return ret;
    }

    /// <summary>
    /// Exposes the table name as a compile-time constant that can be used without an instance, for
    /// example in switch cases or static code. Keep it equal to the TableName override.
    /// </summary>
    public static class Constants
    {
      /// <summary>
      /// This value represents the actual name of the model it's defined in.
      /// </summary>
      public const string TableName = "login_bonus_group";
    }

	}

}
