/*
 * Represents one row of the assetbundle_version master table: id as primary key plus device_type,
 * update_count, a delete flag and two timestamps, all stored as TEXT. Rows arrive through the
 * static factory from a generic dictionary or through deserialize from a Hashtable. They leave
 * through serialize as Column objects or through createTable as a dictionary. update_count is a
 * string, so comparing two counts as text puts "10" before "9"; parse it before comparing.
 */
using System;
using System.Collections.Generic;

using UnityLibs;

namespace Model.Master {
	public class AssetbundleVersion : ModelBaseForMaster
		
	{
		#region Constants
		public static class Constants
		{
			public   const string  TableName = "assetbundle_version";
		}
		#endregion
	
		#region implements abstract members
		public         AssetbundleVersion()
		{
		}

		/// <summary>
		/// Same literal as Constants.TableName, written out a second time, so a rename has to touch
		/// both.
		/// </summary>
		public override  string   TableName
		{
			get { return "assetbundle_version"; }
		}


		
		#endregion
		
		
		#region Properties
		public     string     Id {get; set;}

		public     string     DeviceType {get; set;}

		public     string     UpdateCount {get; set;}

		public     string     DeleteFlg {get; set;}

		public     string     InsertDate {get; set;}

		public     string     UpdateDate {get; set;}

		#endregion

		/// <summary>
		/// Passing each looked-up value through Convert.ToString turns an update_count of 12 into
		/// "12" and a null into an empty string.
		/// </summary>
		public static AssetbundleVersion createAssetbundleVersion(
		    System.Collections.Generic.IDictionary<string, object> param) 
		{
			var instance = new AssetbundleVersion();
			instance.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
			instance.DeviceType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "device_type"));
			instance.UpdateCount = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_count"));
			instance.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
			
			return instance;
		}

		/// <summary>
		/// Six TEXT columns, only id as Primary_Key. The list is built here and handed to the base.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> list = new List<Schema>();
			list.Add(new Schema("TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			list.Add(new Schema("TEXT" , "device_type" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_count" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "delete_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "insert_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_date" , new Schema.Attribute[]{}));
			base.setSchema(list);
		}
		
		/// <summary>
		/// Column order matches setSchema. Each Column gets ConditionType.None and
		/// ConjuctionType.None, and the base's result is returned.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> List = new List<Column>();
			List.Add(new Column("id",  Id , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("device_type",  DeviceType , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_count",  UpdateCount , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("delete_flg",  DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("insert_date",  InsertDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_date",  UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			return base.serialize(List);
		}
		
		/// <summary>
		/// The base step runs before the fields are set. A direct string cast leaves a missing key
		/// as null and throws InvalidCastException for a boxed number such as an update_count of
		/// 12.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			DeviceType = (string)param["device_type"];
			UpdateCount = (string)param["update_count"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Uses the same key names the factory reads. Null properties are stored as null, and
		/// Dictionary.Add rejects duplicate keys with an exception.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("device_type", DeviceType);
			table.Add("update_count", UpdateCount);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			
			return table;
		}
	}
	
	
}	
