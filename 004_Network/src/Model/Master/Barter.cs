/*
 * Holds one row of the barter master table, the widest model here with thirteen TEXT columns keyed
 * by id. These cover naming, type, a start and end date with a display flag, a linked event id, a
 * banner image id and an ordering number, plus the usual delete flag and timestamps. The static
 * factory and deserialize fill an instance from a generic dictionary or a Hashtable, and serialize
 * and createTable turn it back into a Column list or a dictionary. Adding a column means editing
 * the property list, the factory, setSchema, serialize, deserialize and createTable, in the same
 * order.
 */
using System;
using System.Collections.Generic;

using UnityLibs;

namespace Model.Master {
	public class Barter : ModelBaseForMaster
		
	{
		#region Constants
		public static class Constants
		{
			public   const string  TableName = "barter";
		}
		#endregion
	
		#region implements abstract members
		public         Barter()
		{
		}

		/// <summary>
		/// Repeats the literal in Constants.TableName, so a rename has to change both.
		/// </summary>
		public override  string   TableName
		{
			get { return "barter"; }
		}


		
		#endregion
		
		
		#region Properties
		public     string     Id {get; set;}

		public     string     Name {get; set;}

		public     string     Caption {get; set;}

		public     string     BarterType {get; set;}

		/// <summary>
		/// StartDate and EndDate are plain strings with no parsing here, so any date comparison is
		/// up to the caller.
		/// </summary>
		public     string     StartDate {get; set;}

		public     string     EndDate {get; set;}

		public     string     DisplayDateFlg {get; set;}

		public     string     EventId {get; set;}

		public     string     BannerImageId {get; set;}

		/// <summary>
		/// OrderNo is text. Sorting it as a string puts "10" before "2", so parse it before using
		/// it for ordering.
		/// </summary>
		public     string     OrderNo {get; set;}

		public     string     DeleteFlg {get; set;}

		public     string     InsertDate {get; set;}

		public     string     UpdateDate {get; set;}

		#endregion

		/// <summary>
		/// Each of the thirteen lookups is run through Convert.ToString. An order_no of 3 becomes
		/// "3", and any null becomes an empty string, so every property set here is non-null.
		/// </summary>
		public static Barter createBarter(
		    System.Collections.Generic.IDictionary<string, object> param) 
		{
			var instance = new Barter();
			instance.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
			instance.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "name"));
			instance.Caption = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "caption"));
			instance.BarterType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "barter_type"));
			instance.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "start_date"));
			instance.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "end_date"));
			instance.DisplayDateFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "display_date_flg"));
			instance.EventId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "event_id"));
			instance.BannerImageId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "banner_image_id"));
			instance.OrderNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "order_no"));
			instance.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
			
			return instance;
		}

		/// <summary>
		/// Defines the thirteen columns in the same order as the properties, all TEXT, with
		/// Primary_Key on id only, and hands this list to the base.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> list = new List<Schema>();
			list.Add(new Schema("TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			list.Add(new Schema("TEXT" , "name" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "caption" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "barter_type" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "start_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "end_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "display_date_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "event_id" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "banner_image_id" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "order_no" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "delete_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "insert_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_date" , new Schema.Attribute[]{}));
			base.setSchema(list);
		}
		
		/// <summary>
		/// Builds thirteen Columns in schema order with ConditionType.None and ConjuctionType.None,
		/// and returns the base's result.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> List = new List<Column>();
			List.Add(new Column("id",  Id , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("name",  Name , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("caption",  Caption , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("barter_type",  BarterType , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("start_date",  StartDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("end_date",  EndDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("display_date_flg",  DisplayDateFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("event_id",  EventId , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("banner_image_id",  BannerImageId , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("order_no",  OrderNo , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("delete_flg",  DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("insert_date",  InsertDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_date",  UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			return base.serialize(List);
		}
		
		/// <summary>
		/// The base step runs before the fields are set. Each entry is cast straight to string, so
		/// a missing key leaves that property null, and a boxed number such as an order_no of 3
		/// throws InvalidCastException.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			BarterType = (string)param["barter_type"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			DisplayDateFlg = (string)param["display_date_flg"];
			EventId = (string)param["event_id"];
			BannerImageId = (string)param["banner_image_id"];
			OrderNo = (string)param["order_no"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Writes all thirteen properties under the key names the factory reads. Null properties
		/// are kept as null values, and a duplicated key would make Dictionary.Add throw.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("name", Name);
			table.Add("caption", Caption);
			table.Add("barter_type", BarterType);
			table.Add("start_date", StartDate);
			table.Add("end_date", EndDate);
			table.Add("display_date_flg", DisplayDateFlg);
			table.Add("event_id", EventId);
			table.Add("banner_image_id", BannerImageId);
			table.Add("order_no", OrderNo);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			
			return table;
		}
	}
	
	
}	
