/*
 * Carries one ranking entry (rank number, arena point, user id, arena rank id) between the map
 * read by createArenaOldRanking, the Hashtable read by deserialize, and the string-valued column
 * list and dictionary produced by serialize and createTable. Every field is declared TEXT, so the
 * longs travel as decimal strings such as "42" and are parsed back with long.Parse on load. Adding
 * a field means touching all five methods with the same key name.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model
{
    
    
    public  class ArenaOldRanking:ModelBase
    {

        public ArenaOldRanking()
        {
        }

        public override string TableName { get { return "arena_old_ranking"; } } // テーブル名

        public long RankNo { get; set; }

        public long ArenaPoint { get; set; }

        public long UserId { get; set; }

        public long ArenaRankId { get; set; }

        /// <summary>
        /// Unlike deserialize, this path accepts numeric values and numeric strings alike through
        /// Convert.ToInt64. A null result becomes 0, while a non-numeric string such as "abc"
        /// throws a FormatException.
        /// </summary>
        public static ArenaOldRanking createArenaOldRanking(IDictionary<string, object> param)
        {
            ArenaOldRanking data = new ArenaOldRanking();

            data.RankNo = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_no"));
            data.ArenaPoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_point"));
            data.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));
            data.ArenaRankId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_rank_id"));
            
            return data;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();

            schema.Add(new Schema("TEXT", "rank_no"));
            schema.Add(new Schema("TEXT", "arena_point"));
            schema.Add(new Schema("TEXT", "user_id"));
            schema.Add(new Schema("TEXT", "arena_rank_id"));
            
            base.setSchema(schema);
        }

        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();

            columns.Add(new Column("rank_no", RankNo.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("arena_point", ArenaPoint.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("user_id", UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("arena_rank_id", ArenaRankId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            
            return base.serialize(columns);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);

            // Fields are assigned one by one, so if a later parse throws, RankNo and any earlier
            // fields already hold their new values while the rest keep their old ones.
            this.RankNo = long.Parse((string)param["rank_no"]);
            this.ArenaPoint = long.Parse((string)param["arena_point"]);
            this.UserId = long.Parse((string)param["user_id"]);
            this.ArenaRankId = long.Parse((string)param["arena_rank_id"]);
            
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each key may appear only once here.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("rank_no",RankNo.ToString());
            dictionary.Add("arena_point",ArenaPoint.ToString());
            dictionary.Add("user_id",UserId.ToString());
            dictionary.Add("arena_rank_id",ArenaRankId.ToString());
            
            return dictionary;
        }

        public static class Constants
        {
            public const string TableName = "arena_old_ranking"; // テーブル名
            
        }
    }

}
