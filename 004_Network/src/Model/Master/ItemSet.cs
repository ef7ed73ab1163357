/*
 * Converts one row of the item_set master table between four forms. createItemSet builds it from a
 * loosely typed dictionary, serialize hands a column list to the base class, deserialize reads it
 * back from a Hashtable, and createTable returns a plain dictionary. setSchema declares the same
 * eight TEXT columns, with id as primary key. Each column name appears in five places, so adding
 * or renaming a column means changing all five with the same snake_case key.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master {
	public class ItemSet : ModelBaseForMaster {
		public ItemSet () {
		}

		/// <summary>
		/// This literal and Constants.TableName are both "item_set" and nothing links them, so
		/// change them together.
		/// </summary>
		public override string TableName {
			get { return "item_set";}
		}

		public string Id { get; set; }

		public string ItemId { get; set; }

		public string Type { get; set; }

		public string ObjectId { get; set; }

		/// <summary>
		/// Count is held as text, like every property here; nothing in this class parses it as a
		/// number.
		/// </summary>
		public string Count { get; set; }

		public string DeleteFlg { get; set; }

		public string InsertDate { get; set; }

		public string UpdateDate { get; set; }

		/// <summary>
		/// Values are converted, not cast, so a boxed int 5 under "count" becomes "5". If the
		/// lookup yields null, Convert.ToString gives an empty string rather than null.
		/// </summary>
		public static ItemSet createItemSet(IDictionary<string, object> param) {
			var model = new ItemSet ();
			model.Id = Convert.ToString (ModelsHelper.TryGetValue (param, "id"));
			model.ItemId = Convert.ToString (ModelsHelper.TryGetValue (param, "item_id"));
			model.Type = Convert.ToString (ModelsHelper.TryGetValue (param, "type"));
			model.ObjectId = Convert.ToString (ModelsHelper.TryGetValue (param, "object_id"));
			model.Count = Convert.ToString (ModelsHelper.TryGetValue (param, "count"));
			model.DeleteFlg = Convert.ToString (ModelsHelper.TryGetValue (param, "delete_flg"));
			model.InsertDate = Convert.ToString (ModelsHelper.TryGetValue (param, "insert_date"));
			model.UpdateDate = Convert.ToString (ModelsHelper.TryGetValue (param, "update_date"));
			return model;
		}

		/// <summary>
		/// The columns are listed in the same order as serialize and createTable. All of them are
		/// TEXT, so numbers and dates are stored as text.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			var list = new List<Schema> ();
			list.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
			list.Add(new Schema("TEXT", "item_id"));
			list.Add(new Schema("TEXT", "type"));
			list.Add(new Schema("TEXT", "object_id"));
			list.Add(new Schema("TEXT", "count"));
			list.Add(new Schema("TEXT", "delete_flg"));
			list.Add(new Schema("TEXT", "insert_date"));
			list.Add(new Schema("TEXT", "update_date"));
			base.setSchema (list);
		}


		public override List<Column> serialize ()
		{
			var list = new List<Column> ();
			list.Add (new Column (key: "id", value: Id));
			list.Add (new Column (key: "item_id", value: ItemId));
			list.Add (new Column (key: "type", value: Type));
			list.Add (new Column (key: "object_id", value: ObjectId));
			list.Add (new Column (key: "count", value: Count));
			list.Add (new Column (key: "delete_flg", value: DeleteFlg));
			list.Add (new Column (key: "insert_date", value: InsertDate));
			list.Add (new Column (key: "update_date", value: UpdateDate));
			return base.serialize (list);
		}

		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize (param);
			// These are direct casts. A key missing from the Hashtable gives null, but a
			// non-string value, such as a boxed int under "count", throws InvalidCastException.
			Id = (string)param ["id"];
			ItemId = (string)param ["item_id"];
			Type = (string)param ["type"];
			ObjectId = (string)param ["object_id"];
			Count = (string)param ["count"];
			DeleteFlg = (string)param ["delete_flg"];
			InsertDate = (string)param ["insert_date"];
			UpdateDate = (string)param ["update_date"];
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each column name may appear only once here.
		/// Null properties become null entries.
		/// </summary>
		public Dictionary<string, object> createTable ()
		{
			var p = new Dictionary<string, object>();
			p.Add("id", Id);
			p.Add("item_id", ItemId);
			p.Add("type", Type);
			p.Add("object_id", ObjectId);
			p.Add("count", Count);
			p.Add("delete_flg", DeleteFlg);
			p.Add("insert_date", InsertDate);
			p.Add("update_date", UpdateDate);
			return p;
		}

		public static class Constants{
			public const string TableName = "item_set";
		}
	}
}
