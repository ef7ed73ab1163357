/*
 * Represents one row of the quest_ranking_item master table as an object whose fields are all
 * strings, and moves it to and from the storage layer of ModelBaseForMaster. A row can be built
 * from a loosely typed dictionary through createQuestRankingItem, or loaded from a Hashtable
 * through deserialize. setSchema declares the table's columns, and serialize returns the current
 * field values as a column list. All four of these methods name the same seven keys, so a new
 * field has to be added to each of them.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	/// <summary>
	/// Every value is held as a string, including point and the two dates, so callers must parse
	/// numbers or dates themselves.
	/// </summary>
	public class QuestRankingItem : ModelBaseForMaster {
        public string Id;
        public string QuestRankingId;
        public string ItemId;
        public string Point;
        public string DeleteFlg;
        public string InsertDate;
        public string UpdateDate;

		public QuestRankingItem():base(){
		}

		public override string TableName
		{
			get { return Constants.TableName; }
		}
		
		/// <summary>
		/// Looks up each key with ModelsHelper.TryGetValue and converts the result with
		/// Convert.ToString. A numeric point of 5 therefore arrives as the string "5" rather than
		/// failing.
		/// </summary>
		public static QuestRankingItem createQuestRankingItem(IDictionary<string, object> param)
		{
			QuestRankingItem result = new QuestRankingItem();
			result.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			result.QuestRankingId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_ranking_id"));
			result.ItemId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "item_id"));
			result.Point = System.Convert.ToString(ModelsHelper.TryGetValue(param, "point"));
			result.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			result.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			result.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return result;
		}

		/// <summary>
		/// Declares seven TEXT columns, with id as the only primary key, and hands this newly built
		/// list to the base class. The column order is the same as in serialize.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
        {
			List<Schema> Params = new List<Schema>();
			
			Params.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key })); 
			Params.Add(new Schema("TEXT", "quest_ranking_id")); 
			Params.Add(new Schema("TEXT", "item_id")); 
			Params.Add(new Schema("TEXT", "point")); 
			Params.Add(new Schema("TEXT", "delete_flg")); 
			Params.Add(new Schema("TEXT", "insert_date")); 
			Params.Add(new Schema("TEXT", "update_date")); 
			
			base.setSchema(Params);
		}

		/// <summary>
		/// Pairs each column key with the matching field. No condition or conjunction type is set
		/// on any column. The list goes to base.serialize, which produces the returned result.
		/// </summary>
		public override List<Column> serialize() {
			List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_ranking_id", QuestRankingId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("item_id", ItemId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("point", Point, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			return base.serialize(columns);
		}
		
		/// <summary>
		/// Base fields are filled first. Unlike the factory, this uses direct casts: a key missing
		/// from the Hashtable leaves the field null, and a non-string value such as a boxed number
		/// throws InvalidCastException.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestRankingId = (string)param["quest_ranking_id"];
			ItemId = (string)param["item_id"];
			Point = (string)param["point"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public static class Constants {
			public const string TableName = "quest_ranking_item";
		}
	}
}
#pragma warning restore 109
