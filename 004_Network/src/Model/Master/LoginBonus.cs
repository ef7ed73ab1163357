/*
 * Converts one row of the login_bonus master table, with fifteen TEXT columns keyed by id, between
 * the same four forms as the other master models. These are a factory from a loose dictionary, a
 * column list for the base class, a Hashtable read, and a plain dictionary. Each row carries
 * login_bonus_group_id and login_bonus_day next to type, object_id, count and weight, plus
 * message, caption, effect, flag and icon fields. The five column lists must stay in the same
 * order with identical keys.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
	public class LoginBonus : ModelBaseForMaster {
		public LoginBonus () {
		}

		/// <summary>
		/// Must match Constants.TableName; both are the literal "login_bonus".
		/// </summary>
		public override string TableName {
			get { return "login_bonus";}
		}

		public string Id { get; set; }

		public string LoginBonusGroupId { get; set; }

		/// <summary>
		/// LoginBonusDay is text, so a string comparison would put "10" before "2". It is not
		/// parsed here.
		/// </summary>
		public string LoginBonusDay { get; set; }

		public string Type { get; set; }

		public string ObjectId { get; set; }

		public string Count { get; set; }

		/// <summary>
		/// Weight is stored as text like the rest and is not interpreted in this class.
		/// </summary>
		public string Weight { get; set; }

		public string MessageId { get; set; }

		public string GiftBoxCaption { get; set; }

		public string DemoEffect { get; set; }

		/// <summary>
		/// SpecialFlg and DeleteFlg are strings rather than bools, so text such as "1" or "0" is
		/// kept exactly as received.
		/// </summary>
		public string SpecialFlg { get; set; }

		public string IconImageId { get; set; }

		public string DeleteFlg { get; set; }

		public string InsertDate { get; set; }

		public string UpdateDate { get; set; }

		/// <summary>
		/// Converts rather than casts, so a boxed int 3 under "login_bonus_day" becomes "3". A null
		/// lookup result becomes an empty string, so a model built here has no null properties,
		/// unlike one filled by deserialize.
		/// </summary>
		public static LoginBonus createLoginBonus(IDictionary<string, object> param) {
			var model = new LoginBonus ();
			model.Id = Convert.ToString (ModelsHelper.TryGetValue (param, "id"));
			model.LoginBonusGroupId = Convert.ToString (ModelsHelper.TryGetValue (param, "login_bonus_group_id"));
			model.LoginBonusDay = Convert.ToString (ModelsHelper.TryGetValue (param, "login_bonus_day"));
			model.Type = Convert.ToString (ModelsHelper.TryGetValue (param, "type"));
			model.ObjectId = Convert.ToString (ModelsHelper.TryGetValue (param, "object_id"));
			model.Count = Convert.ToString (ModelsHelper.TryGetValue (param, "count"));
			model.Weight = Convert.ToString (ModelsHelper.TryGetValue (param, "weight"));
			model.MessageId = Convert.ToString (ModelsHelper.TryGetValue (param, "message_id"));
			model.GiftBoxCaption = Convert.ToString (ModelsHelper.TryGetValue (param, "gift_box_caption"));
			model.DemoEffect = Convert.ToString (ModelsHelper.TryGetValue (param, "demo_effect"));
			model.SpecialFlg = Convert.ToString (ModelsHelper.TryGetValue (param, "special_flg"));
			model.IconImageId = Convert.ToString (ModelsHelper.TryGetValue (param, "icon_image_id"));
			model.DeleteFlg = Convert.ToString (ModelsHelper.TryGetValue (param, "delete_flg"));
			model.InsertDate = Convert.ToString (ModelsHelper.TryGetValue (param, "insert_date"));
			model.UpdateDate = Convert.ToString (ModelsHelper.TryGetValue (param, "update_date"));
			return model;
		}

		/// <summary>
		/// Declares fifteen TEXT columns with id as the only primary key, in the same order as
		/// serialize and createTable.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			var list = new List<Schema> ();
			list.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			list.Add(new Schema("TEXT", "login_bonus_group_id"));
			list.Add(new Schema("TEXT", "login_bonus_day"));
			list.Add(new Schema("TEXT", "type"));
			list.Add(new Schema("TEXT", "object_id"));
			list.Add(new Schema("TEXT", "count"));
			list.Add(new Schema("TEXT", "weight"));
			list.Add(new Schema("TEXT", "message_id"));
			list.Add(new Schema("TEXT", "gift_box_caption"));
			list.Add(new Schema("TEXT", "demo_effect"));
			list.Add(new Schema("TEXT", "special_flg"));
			list.Add(new Schema("TEXT", "icon_image_id"));
			list.Add(new Schema("TEXT", "delete_flg"));
			list.Add(new Schema("TEXT", "insert_date"));
			list.Add(new Schema("TEXT", "update_date"));
			base.setSchema (list);
		}


		/// <summary>
		/// Hands the fifteen columns to base.serialize in schema order and returns its result.
		/// </summary>
		public override List<Column> serialize ()
		{
			var list = new List<Column> ();
			list.Add (new Column (key: "id", value: Id));
			list.Add (new Column (key: "login_bonus_group_id", value: LoginBonusGroupId));
			list.Add (new Column (key: "login_bonus_day", value: LoginBonusDay));
			list.Add (new Column (key: "type", value: Type));
			list.Add (new Column (key: "object_id", value: ObjectId));
			list.Add (new Column (key: "count", value: Count));
			list.Add (new Column (key: "weight", value: Weight));
			list.Add (new Column (key: "message_id", value: MessageId));
			list.Add (new Column (key: "gift_box_caption", value: GiftBoxCaption));
			list.Add (new Column (key: "demo_effect", value: DemoEffect));
			list.Add (new Column (key: "special_flg", value: SpecialFlg));
			list.Add (new Column (key: "icon_image_id", value: IconImageId));
			list.Add (new Column (key: "delete_flg", value: DeleteFlg));
			list.Add (new Column (key: "insert_date", value: InsertDate));
			list.Add (new Column (key: "update_date", value: UpdateDate));
			return base.serialize (list);
		}

		public override void deserialize (System.Collections.Hashtable param)
		{
			// The base reads the Hashtable before the properties are assigned.
			base.deserialize (param);
			// Direct casts: a missing key yields null, while a non-string value, for example a
			// boxed long under "weight", throws InvalidCastException.
			Id = (string)param ["id"];
			LoginBonusGroupId = (string)param ["login_bonus_group_id"];
			LoginBonusDay = (string)param ["login_bonus_day"];
			Type = (string)param ["type"];
			ObjectId = (string)param ["object_id"];
			Count = (string)param ["count"];
			Weight = (string)param ["weight"];
			MessageId = (string)param ["message_id"];
			GiftBoxCaption = (string)param ["gift_box_caption"];
			DemoEffect = (string)param ["demo_effect"];
			SpecialFlg = (string)param ["special_flg"];
			IconImageId = (string)param ["icon_image_id"];
			DeleteFlg = (string)param ["delete_flg"];
			InsertDate = (string)param ["insert_date"];
			UpdateDate = (string)param ["update_date"];
		}

		/// <summary>
		/// A fresh dictionary is built on each call. Add throws if a key repeats, so each of the
		/// fifteen names must appear once. Null properties stay null.
		/// </summary>
		public Dictionary<string, object> createTable ()
		{
			var p = new Dictionary<string, object>();
			p.Add("id", Id);
			p.Add("login_bonus_group_id", LoginBonusGroupId);
			p.Add("login_bonus_day", LoginBonusDay);
			p.Add("type", Type);
			p.Add("object_id", ObjectId);
			p.Add("count", Count);
			p.Add("weight", Weight);
			p.Add("message_id", MessageId);
			p.Add("gift_box_caption", GiftBoxCaption);
			p.Add("demo_effect", DemoEffect);
			p.Add("special_flg", SpecialFlg);
			p.Add("icon_image_id", IconImageId);
			p.Add("delete_flg", DeleteFlg);
			p.Add("insert_date", InsertDate);
			p.Add("update_date", UpdateDate);
			return p;
		}

		/// <summary>
		/// Gives callers the table name without an instance; keep it equal to the override above.
		/// </summary>
		public static class Constants{
			public const string TableName = "login_bonus";
		}
	}
}
