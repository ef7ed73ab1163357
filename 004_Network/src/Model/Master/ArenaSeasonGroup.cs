/*
 * Maps one row of the arena_season_group master table to a plain object and back. Rows come in
 * through the static factory from a generic dictionary, or through deserialize from a Hashtable.
 * They go out through serialize as a Column list, or through createTable as a dictionary.
 * setSchema declares the same nine TEXT columns, with id as the only primary key. The column names
 * and their order in these five places have to be changed together, and every field, dates and
 * flags included, is held as a string.
 */
using System;
using System.Collections.Generic;

using UnityLibs;

namespace Model.Master {
	public class ArenaSeasonGroup : ModelBaseForMaster
		
	{
		#region Constants
		/// <summary>
		/// Gives the table name as a compile-time constant, so callers can name the table without
		/// building an instance.
		/// </summary>
		public static class Constants
		{
			public   const string  TableName = "arena_season_group";
		}
		#endregion
	
		#region implements abstract members
		public         ArenaSeasonGroup()
		{
		}

		/// <summary>
		/// Returns the same literal as Constants.TableName instead of reading that constant, so
		/// renaming the table means editing both.
		/// </summary>
		public override  string   TableName
		{
			get { return "arena_season_group"; }
		}


		
		#endregion
		
		
		#region Properties
		public     string     Id {get; set;}

		public     string     Name {get; set;}

		public     string     SubName {get; set;}

		public     string     Caption {get; set;}

		public     string     DisplayStartDate {get; set;}

		public     string     DisplayEndDate {get; set;}

		public     string     DeleteFlg {get; set;}

		public     string     InsertDate {get; set;}

		public     string     UpdateDate {get; set;}

		#endregion

		/// <summary>
		/// Each column is fetched through the helper and passed to Convert.ToString. A non-string
		/// value such as the number 7 becomes "7", and a null becomes an empty string, so no
		/// property set here ends up null.
		/// </summary>
		public static ArenaSeasonGroup createArenaSeasonGroup(
		    System.Collections.Generic.IDictionary<string, object> param) 
		{
			var instance = new ArenaSeasonGroup();
			instance.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
			instance.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "name"));
			instance.SubName = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "sub_name"));
			instance.Caption = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "caption"));
			instance.DisplayStartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "display_start_date"));
			instance.DisplayEndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "display_end_date"));
			instance.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
			
			return instance;
		}

		/// <summary>
		/// Builds its own list of column definitions and hands that to the base. All nine columns
		/// are TEXT, and only id carries Primary_Key.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> list = new List<Schema>();
			list.Add(new Schema("TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			list.Add(new Schema("TEXT" , "name" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "sub_name" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "caption" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "display_start_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "display_end_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "delete_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "insert_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_date" , new Schema.Attribute[]{}));
			base.setSchema(list);
		}
		
		/// <summary>
		/// Emits one Column per property, in the schema's order, with no condition or conjunction
		/// set, and returns whatever the base produces from that list.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> List = new List<Column>();
			List.Add(new Column("id",  Id , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("name",  Name , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("sub_name",  SubName , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("caption",  Caption , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("display_start_date",  DisplayStartDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("display_end_date",  DisplayEndDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("delete_flg",  DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("insert_date",  InsertDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_date",  UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			return base.serialize(List);
		}
		
		/// <summary>
		/// The base step runs first, then each Hashtable entry is cast straight to string. A
		/// missing key gives null here, unlike the empty string the factory yields. A value of
		/// another type, such as a boxed int, throws InvalidCastException.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			Name = (string)param["name"];
			SubName = (string)param["sub_name"];
			Caption = (string)param["caption"];
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Uses the same keys the factory reads. Null properties are stored as null values, and
		/// Dictionary.Add throws if a key is repeated.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("name", Name);
			table.Add("sub_name", SubName);
			table.Add("caption", Caption);
			table.Add("display_start_date", DisplayStartDate);
			table.Add("display_end_date", DisplayEndDate);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			
			return table;
		}
	}
	
	
}	
