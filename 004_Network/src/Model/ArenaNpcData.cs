/*
 * Maps one row of an id, an enemy level and an arena point between three forms: a loose key/value
 * map read by createArenaNpcData, a Hashtable read by deserialize, and the column list and
 * dictionary written by serialize and createTable. All three values are declared TEXT in
 * setSchema, so every write turns the longs into decimal strings and deserialize parses them back.
 * The key strings must match across setSchema, serialize, deserialize and createTable for a value
 * to survive a round trip.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model
{
    
    
    public  class ArenaNpcData:ModelBase
    {

        public ArenaNpcData()
        {
        }

        public override string TableName { get { return "arenanpcdata"; } } // テーブル名

        public long Id { get; set; }

        public long EnemyLevel { get; set; }

        public long ArenaPoint { get; set; }

        /// <summary>
        /// Convert.ToInt64 accepts a number or a numeric string, so 5 and "5" both give 5. A null
        /// lookup result becomes 0 rather than throwing.
        /// </summary>
        public static ArenaNpcData createArenaNpcData(IDictionary<string, object> param)
        {
            ArenaNpcData data = new ArenaNpcData();

            data.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
            data.EnemyLevel = Convert.ToInt64(ModelsHelper.TryGetValue(param, "enemy_level"));
            data.ArenaPoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_point"));
            
            return data;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();

            schema.Add(new Schema("TEXT", "id"));
            schema.Add(new Schema("TEXT", "enemy_level"));
            schema.Add(new Schema("TEXT", "arena_point"));
            
            base.setSchema(schema);
        }

        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();

            columns.Add(new Column("id", Id.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("enemy_level", EnemyLevel.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("arena_point", ArenaPoint.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            
            return base.serialize(columns);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);

            // Each Hashtable value must be a string: a boxed number fails the cast, and a missing
            // key yields null, which long.Parse rejects with an exception.
            this.Id = long.Parse((string)param["id"]);
            this.EnemyLevel = long.Parse((string)param["enemy_level"]);
            this.ArenaPoint = long.Parse((string)param["arena_point"]);
            
        }

        public Dictionary<string, object> createTable()
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("id",Id.ToString());
            dictionary.Add("enemy_level",EnemyLevel.ToString());
            dictionary.Add("arena_point",ArenaPoint.ToString());
            
            return dictionary;
        }

        public static class Constants
        {
            public const string TableName = "arenanpcdata"; // テーブル名
            
        }
    }

}
