/*
 * Holds one row of the arena_winning_bonus master table: six TEXT columns keyed by id. It converts
 * that row between a generic dictionary, a Hashtable, a Column list and a plain dictionary.
 * straight_win_count and bonus_rate are kept as strings like every other field, so callers must
 * parse them before any arithmetic. The column names are written out separately in the factory,
 * setSchema, serialize, deserialize and createTable, and must match in all five.
 */
using System;
using System.Collections.Generic;

using UnityLibs;

namespace Model.Master {
	public class ArenaWinningBonus : ModelBaseForMaster
		
	{
		#region Constants
		public static class Constants
		{
			public   const string  TableName = "arena_winning_bonus";
		}
		#endregion
	
		#region implements abstract members
		public         ArenaWinningBonus()
		{
		}

		/// <summary>
		/// Repeats the literal from Constants.TableName rather than reading it, so both must change
		/// together.
		/// </summary>
		public override  string   TableName
		{
			get { return "arena_winning_bonus"; }
		}


		
		#endregion
		
		
		#region Properties
		public     string     Id {get; set;}

		public     string     StraightWinCount {get; set;}

		public     string     BonusRate {get; set;}

		public     string     DeleteFlg {get; set;}

		public     string     InsertDate {get; set;}

		public     string     UpdateDate {get; set;}

		#endregion

		/// <summary>
		/// Convert.ToString formats a non-string value with the current culture. A bonus_rate
		/// delivered as the number 1.5 is stored as "1.5" under an English culture but as "1,5"
		/// under one that uses a decimal comma. A null becomes an empty string.
		/// </summary>
		public static ArenaWinningBonus createArenaWinningBonus(
		    System.Collections.Generic.IDictionary<string, object> param) 
		{
			var instance = new ArenaWinningBonus();
			instance.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
			instance.StraightWinCount = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "straight_win_count"));
			instance.BonusRate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "bonus_rate"));
			instance.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
			instance.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
			instance.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
			
			return instance;
		}

		/// <summary>
		/// Declares all six columns as TEXT, with id as the only primary key, and passes this list
		/// to the base.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> list = new List<Schema>();
			list.Add(new Schema("TEXT" , "id" , new Schema.Attribute[]{Schema.Attribute.Primary_Key}));
			list.Add(new Schema("TEXT" , "straight_win_count" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "bonus_rate" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "delete_flg" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "insert_date" , new Schema.Attribute[]{}));
			list.Add(new Schema("TEXT" , "update_date" , new Schema.Attribute[]{}));
			base.setSchema(list);
		}
		
		/// <summary>
		/// Lists the columns in schema order with no condition or conjunction, then returns the
		/// base's result for that list.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> List = new List<Column>();
			List.Add(new Column("id",  Id , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("straight_win_count",  StraightWinCount , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("bonus_rate",  BonusRate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("delete_flg",  DeleteFlg , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("insert_date",  InsertDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			List.Add(new Column("update_date",  UpdateDate , Column.ConditionType.None , Column.ConjuctionType.None)); 
			return base.serialize(List);
		}
		
		/// <summary>
		/// After the base step, each entry is cast directly. A missing key leaves the property
		/// null, and a straight_win_count stored as a boxed number instead of a string throws
		/// InvalidCastException.
		/// </summary>
		public override void deserialize (System.Collections.Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			StraightWinCount = (string)param["straight_win_count"];
			BonusRate = (string)param["bonus_rate"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
		
		
		/// <summary>
		/// Produces the keys the factory reads back. Null properties stay null, and a repeated key
		/// would make Dictionary.Add throw.
		/// </summary>
		public Dictionary<string, object> createTable()
		{
			Dictionary<string, object> table = new Dictionary<string, object>();
			table.Add("id", Id);
			table.Add("straight_win_count", StraightWinCount);
			table.Add("bonus_rate", BonusRate);
			table.Add("delete_flg", DeleteFlg);
			table.Add("insert_date", InsertDate);
			table.Add("update_date", UpdateDate);
			
			return table;
		}
	}
	
	
}	
