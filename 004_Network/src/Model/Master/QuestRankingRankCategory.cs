/*
 * Represents one row of the quest_ranking_rank_category master table, whose fields are all
 * strings, and moves it between dictionaries, Hashtables and ModelBaseForMaster's storage.
 * createQuestRankingRankCategory builds an instance from a dictionary, and deserialize fills one
 * from a Hashtable. setSchema and serialize describe the eight columns, listed in the same order.
 * This table also adds its own index to the SQL supplied by the base class, which speeds lookups
 * by quest_ranking_id. Any new column must be added to the factory, the schema, serialize and
 * deserialize together.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class QuestRankingRankCategory : ModelBaseForMaster {
        public string Id;
        public string QuestRankingId;
        /// <summary>
        /// TopRank and BottomRank are stored as text, so any range check against a numeric rank
        /// needs parsing first.
        /// </summary>
        public string RankCategory;
        public string TopRank;
        public string BottomRank;
        public string DeleteFlg;
        public string InsertDate;
        public string UpdateDate;

		public QuestRankingRankCategory():base(){
		}

		public override string TableName
		{
			get { return Constants.TableName; }
		}
		
		/// <summary>
		/// Every looked-up value passes through Convert.ToString. A top_rank given as the integer 1
		/// becomes "1", which lets dictionaries with mixed value types load without errors.
		/// </summary>
		public static QuestRankingRankCategory createQuestRankingRankCategory(IDictionary<string, object> param)
		{
			QuestRankingRankCategory result = new QuestRankingRankCategory();
			result.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			result.QuestRankingId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_ranking_id"));
			result.RankCategory = System.Convert.ToString(ModelsHelper.TryGetValue(param, "rank_category"));
			result.TopRank = System.Convert.ToString(ModelsHelper.TryGetValue(param, "top_rank"));
			result.BottomRank = System.Convert.ToString(ModelsHelper.TryGetValue(param, "bottom_rank"));
			result.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			result.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			result.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return result;
		}

		/// <summary>
		/// Builds eight TEXT columns with id as primary key and passes them to the base class. The
		/// order matches serialize and deserialize.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
        {
			List<Schema> Params = new List<Schema>();
			
			Params.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key })); 
			Params.Add(new Schema("TEXT", "quest_ranking_id")); 
			Params.Add(new Schema("TEXT", "rank_category")); 
			Params.Add(new Schema("TEXT", "top_rank")); 
			Params.Add(new Schema("TEXT", "bottom_rank")); 
			Params.Add(new Schema("TEXT", "delete_flg")); 
			Params.Add(new Schema("TEXT", "insert_date")); 
			Params.Add(new Schema("TEXT", "update_date")); 
			
			base.setSchema(Params);
		}

		/// <summary>
		/// Each field is paired with its column key, with both condition and conjunction set to
		/// None. base.serialize turns the list into the returned result.
		/// </summary>
		public override List<Column> serialize() {
			List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_ranking_id", QuestRankingId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("rank_category", RankCategory, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("top_rank", TopRank, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("bottom_rank", BottomRank, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			return base.serialize(columns);
		}
		
		/// <summary>
		/// Calls the base first, then casts each entry directly. Missing keys give null, while
		/// non-string values throw instead of being converted as in the factory.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestRankingId = (string)param["quest_ranking_id"];
			RankCategory = (string)param["rank_category"];
			TopRank = (string)param["top_rank"];
			BottomRank = (string)param["bottom_rank"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// A lazy iterator that runs nothing until it is enumerated. It yields every statement from
		/// the base first, then one more statement that indexes quest_ranking_id on this table.
		/// Because of IF NOT EXISTS, running the statements again against a database that already
		/// has the index does not fail.
		/// </summary>
		public override IEnumerable<string> createIndexSql() {
			foreach (var item in base.createIndexSql()) {
				yield return item;
			}
			yield return new System.Text.StringBuilder("CREATE INDEX IF NOT EXISTS index_quest_ranking_rank_category_quest_ranking_id ON ").Append(TableName).Append("('quest_ranking_id');").ToString();
		}
		
		public static class Constants {
			public const string TableName = "quest_ranking_rank_category";
		}
	}
}
#pragma warning restore 109
