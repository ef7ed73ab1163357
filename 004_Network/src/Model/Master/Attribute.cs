/*
 * Maps one row of the attribute master table, with id as primary key plus name, caption, image_id,
 * a delete flag and two timestamps, all as TEXT. The static factory fills an instance from a
 * generic dictionary, and deserialize fills one from a Hashtable. serialize and createTable turn
 * it back into a Column list or a dictionary. The seven column names are repeated in each of these
 * methods and in setSchema, so they must be kept identical.
 */
using System;
using System.Collections.Generic;

using UnityLibs;

namespace Model.Master {
	/// <summary>
	/// Inside Model.Master, the bare name Attribute resolves to this class rather than
	/// System.Attribute. The Schema.Attribute used in setSchema is a separate, qualified type.
	/// </summary>
	public class Attribute : ModelBaseForMaster
		
	{
		#region Constants
		public static class Constants
		{
			public   const string  TableName = "attribute";
		}
		#endregion
	
		#region implements abstract members
		public         Attribute()
		{
		}

		/// <summary>
		/// Matches Constants.TableName by repeating the literal, so both need the same edit on a
		/// rename.
		/// </summary>
		public override  string   TableName
		{
			get { return "attribute"; }
		}


		
		#endregion
		
		
		#region Properties
		public     string     Id {get; set;}

		public     string     Name {get; set;}

		public     string     Caption {get; set;}

		public     string     ImageId {get; set;}

		public     string     DeleteFlg {get; set;}

		public     string     InsertDate {get; set;}

		public     string     UpdateDate {get; set;}

		#endregion

		/// <summary>
		/// Every value goes through Convert.ToString. An image_id given as the number 5 becomes
		/// "5", and a null becomes an empty string.
		/// </summary>
		public static Attribute createAttribute(
		    System.Collections.Generic.IDictionary<string, object> param) 
		{
			var instance = new Attribute();
			instance.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
			instance.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "name"));
			instance.Caption = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "caption"));
			instance.ImageId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "image_id"));
			instance.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
			
			return instance;
		}

		/// <summary>
		/// All seven columns are TEXT, and id alone is marked Primary_Key. The list built here is
		/// what the base receives.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> list = new List<Schema>();
			list.Add(new Schema("TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			list.Add(new Schema("TEXT" , "name" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "caption" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "image_id" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "delete_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "insert_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_date" , new Schema.Attribute[]{}));
			base.setSchema(list);
		}
		
		/// <summary>
		/// One Column per property in schema order, with no condition or conjunction, passed to the
		/// base to produce the returned list.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> List = new List<Column>();
			List.Add(new Column("id",  Id , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("name",  Name , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("caption",  Caption , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("image_id",  ImageId , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("delete_flg",  DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("insert_date",  InsertDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_date",  UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			return base.serialize(List);
		}
		
		/// <summary>
		/// Runs the base step, then casts each entry. A missing key gives null rather than the
		/// factory's empty string, and a non-string value such as a boxed int throws
		/// InvalidCastException.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			Name = (string)param["name"];
			Caption = (string)param["caption"];
			ImageId = (string)param["image_id"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Keys match those the factory reads. Dictionary.Add throws on a duplicate key, and null
		/// properties are stored as null values.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("name", Name);
			table.Add("caption", Caption);
			table.Add("image_id", ImageId);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			
			return table;
		}
	}
	
	
}	
