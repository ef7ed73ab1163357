/*
 * Holds a quest id and a kill count and converts them between a key/value map, a Hashtable, and
 * string-valued columns or dictionaries, storing both numbers as TEXT. The table name is
 * camel-cased, unlike the snake_case names of the other arena tables. The TableName property and
 * Constants.TableName must therefore be changed together.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model
{
    
    
    public  class ArenaQuestInfo:ModelBase
    {

        public ArenaQuestInfo()
        {
        }

        public override string TableName { get { return "arenaQuestInfo"; } } // テーブル名

        public long ArenaQuestId { get; set; }

        public long KillCount { get; set; }

        /// <summary>
        /// A kill count arriving as 3, 3L or "3" yields 3, and a null lookup result yields 0.
        /// </summary>
        public static ArenaQuestInfo createArenaQuestInfo(IDictionary<string, object> param)
        {
            ArenaQuestInfo data = new ArenaQuestInfo();

            data.ArenaQuestId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_quest_id"));
            data.KillCount = Convert.ToInt64(ModelsHelper.TryGetValue(param, "kill_count"));
            
            return data;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();

            schema.Add(new Schema("TEXT", "arena_quest_id"));
            schema.Add(new Schema("TEXT", "kill_count"));
            
            base.setSchema(schema);
        }

        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();

            columns.Add(new Column("arena_quest_id", ArenaQuestId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("kill_count", KillCount.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            
            return base.serialize(columns);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);

            // Both values must be strings in the Hashtable. A missing key or a boxed number throws
            // here instead of defaulting to 0.
            this.ArenaQuestId = long.Parse((string)param["arena_quest_id"]);
            this.KillCount = long.Parse((string)param["kill_count"]);
            
        }

        public Dictionary<string, object> createTable()
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("arena_quest_id",ArenaQuestId.ToString());
            dictionary.Add("kill_count",KillCount.ToString());
            
            return dictionary;
        }

        /// <summary>
        /// Exposes the table name as a compile-time constant that can be used without an instance,
        /// unlike the TableName property.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "arenaQuestInfo"; // テーブル名
            
        }
    }

}
