/*
 * Represents one row of the quest_schedule master table, holding eight string fields that include
 * a quest id and display start and end dates. createQuestSchedule builds an instance from a
 * dictionary by converting every looked-up value to text. deserialize loads an existing instance
 * from a Hashtable once the base class has read its own fields. setSchema declares the TEXT
 * columns with id as primary key, and serialize returns the current values through
 * ModelBaseForMaster in the same column order. Because these four lists are written out
 * separately, each new column must be added to all of them.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class QuestSchedule : ModelBaseForMaster {
        public string Id;
        public string QuestId;
        /// <summary>
        /// The display dates and ResetFlg are kept as raw strings. Comparing a date with the
        /// current time requires parsing it first.
        /// </summary>
        public string DisplayStartDate;
        public string DisplayEndDate;
        public string ResetFlg;
        public string DeleteFlg;
        public string InsertDate;
        public string UpdateDate;

		public QuestSchedule():base(){
		}

		public override string TableName
		{
			get { return Constants.TableName; }
		}
		
		/// <summary>
		/// Uses Convert.ToString on every looked-up value, so a non-string date or flag in the
		/// dictionary still arrives in its text form.
		/// </summary>
		public static QuestSchedule createQuestSchedule(IDictionary<string, object> param)
		{
			QuestSchedule result = new QuestSchedule();
			result.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			result.QuestId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_id"));
			result.DisplayStartDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "display_start_date"));
			result.DisplayEndDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "display_end_date"));
			result.ResetFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "reset_flg"));
			result.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			result.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			result.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return result;
		}

		/// <summary>
		/// Declares eight TEXT columns, with id alone as primary key, and passes them to the base
		/// class in serialize's order.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
        {
			List<Schema> Params = new List<Schema>();
			
			Params.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key })); 
			Params.Add(new Schema("TEXT", "quest_id")); 
			Params.Add(new Schema("TEXT", "display_start_date")); 
			Params.Add(new Schema("TEXT", "display_end_date")); 
			Params.Add(new Schema("TEXT", "reset_flg")); 
			Params.Add(new Schema("TEXT", "delete_flg")); 
			Params.Add(new Schema("TEXT", "insert_date")); 
			Params.Add(new Schema("TEXT", "update_date")); 
			
			base.setSchema(Params);
		}

		/// <summary>
		/// Pairs each column key with its field, with no condition or conjunction type, and returns
		/// the result of base.serialize.
		/// </summary>
		public override List<Column> serialize() {
			List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_id", QuestId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("display_start_date", DisplayStartDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("display_end_date", DisplayEndDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("reset_flg", ResetFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			return base.serialize(columns);
		}
		
		/// <summary>
		/// Direct casts are used here: a missing key gives null, and a non-string value such as a
		/// stored DateTime throws InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestId = (string)param["quest_id"];
			DisplayStartDate = (string)param["display_start_date"];
			DisplayEndDate = (string)param["display_end_date"];
			ResetFlg = (string)param["reset_flg"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public static class Constants {
			public const string TableName = "quest_schedule";
		}
	}
}
#pragma warning restore 109
