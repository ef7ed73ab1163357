/*
 * Represents one current ranking entry of rank number, arena point and user id: the same fields as
 * ArenaOldRanking without the arena rank id. It moves the entry between a key/value map, a
 * Hashtable, and string-valued columns or dictionaries. All three fields are declared TEXT, so
 * serialize and createTable write decimal strings and deserialize parses them back.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model
{
    
    
    public  class ArenaRanking:ModelBase
    {

        public ArenaRanking()
        {
        }

        public override string TableName { get { return "arena_ranking"; } } // テーブル名

        public long RankNo { get; set; }

        public long ArenaPoint { get; set; }

        public long UserId { get; set; }

        /// <summary>
        /// Convert.ToInt64 also rounds floating values to the nearest even integer, so an arena
        /// point of 2.5 becomes 2 and 3.5 becomes 4. A null lookup result gives 0.
        /// </summary>
        public static ArenaRanking createArenaRanking(IDictionary<string, object> param)
        {
            ArenaRanking data = new ArenaRanking();

            data.RankNo = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_no"));
            data.ArenaPoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_point"));
            data.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));
            
            return data;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();

            schema.Add(new Schema("TEXT", "rank_no"));
            schema.Add(new Schema("TEXT", "arena_point"));
            schema.Add(new Schema("TEXT", "user_id"));
            
            base.setSchema(schema);
        }

        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();

            columns.Add(new Column("rank_no", RankNo.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("arena_point", ArenaPoint.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("user_id", UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            
            return base.serialize(columns);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);

            // long.Parse uses the current culture and accepts a sign, so "-1" parses to -1. A
            // null, a non-numeric string or a non-string value throws.
            this.RankNo = long.Parse((string)param["rank_no"]);
            this.ArenaPoint = long.Parse((string)param["arena_point"]);
            this.UserId = long.Parse((string)param["user_id"]);
            
        }

        public Dictionary<string, object> createTable()
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("rank_no",RankNo.ToString());
            dictionary.Add("arena_point",ArenaPoint.ToString());
            dictionary.Add("user_id",UserId.ToString());
            
            return dictionary;
        }

        public static class Constants
        {
            public const string TableName = "arena_ranking"; // テーブル名
            
        }
    }

}
