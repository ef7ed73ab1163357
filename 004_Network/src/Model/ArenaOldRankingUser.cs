/*
 * Converts one ranked user's record (user id, name, rank, level and two form ids) between a loose
 * key/value map, a Hashtable, and string-valued column lists or dictionaries. Name is the only
 * text field. The five numeric fields are written as decimal strings and parsed back with
 * long.Parse when loaded. All six keys are declared TEXT in setSchema and must be spelled
 * identically in every method.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;

namespace Model
{
    
    
    public  class ArenaOldRankingUser:ModelBase
    {

        public ArenaOldRankingUser()
        {
        }

        public override string TableName { get { return "arena_old_ranking_user"; } } // テーブル名

        public long UserId { get; set; }

        public string Name { get; set; }

        public long Rank { get; set; }

        public long Level { get; set; }

        public long CharacterFormId { get; set; }

        public long UserCharacterFormId { get; set; }

        /// <summary>
        /// Convert.ToString turns a null lookup result into an empty Name rather than null, whereas
        /// the numeric fields fall back to 0 for null.
        /// </summary>
        public static ArenaOldRankingUser createArenaOldRankingUser(IDictionary<string, object> param)
        {
            ArenaOldRankingUser data = new ArenaOldRankingUser();

            data.UserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_id"));
            data.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            data.Rank = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank"));
            data.Level = Convert.ToInt64(ModelsHelper.TryGetValue(param, "level"));
            data.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_form_id"));
            data.UserCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_form_id"));
            
            return data;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();

            schema.Add(new Schema("TEXT", "user_id"));
            schema.Add(new Schema("TEXT", "name"));
            schema.Add(new Schema("TEXT", "rank"));
            schema.Add(new Schema("TEXT", "level"));
            schema.Add(new Schema("TEXT", "character_form_id"));
            schema.Add(new Schema("TEXT", "user_character_form_id"));
            
            base.setSchema(schema);
        }

        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();

            columns.Add(new Column("user_id", UserId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            // Name is passed without conversion, so a null Name set through the property reaches
            // the column list as null.
            columns.Add(new Column("name", Name, Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("rank", Rank.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("level", Level.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("character_form_id", CharacterFormId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            columns.Add(new Column("user_character_form_id", UserCharacterFormId.ToString(), Column.ConditionType.None, Column.ConjuctionType.None));
            
            return base.serialize(columns);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);

            this.UserId = long.Parse((string)param["user_id"]);
            // Name is cast directly without parsing. A missing key leaves Name null here, unlike
            // the factory, which would give an empty string.
            this.Name = (string)param["name"];
            this.Rank = long.Parse((string)param["rank"]);
            this.Level = long.Parse((string)param["level"]);
            this.CharacterFormId = long.Parse((string)param["character_form_id"]);
            // If any parse above throws, the fields already assigned keep their new values while
            // later ones stay unchanged.
            this.UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);
            
        }

        public Dictionary<string, object> createTable()
        {
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("user_id",UserId.ToString());
            // A null Name is stored as a null value. Dictionary accepts null values, so this Add
            // does not throw.
            dictionary.Add("name",Name);
            dictionary.Add("rank",Rank.ToString());
            dictionary.Add("level",Level.ToString());
            dictionary.Add("character_form_id",CharacterFormId.ToString());
            dictionary.Add("user_character_form_id",UserCharacterFormId.ToString());
            
            return dictionary;
        }

        public static class Constants
        {
            public const string TableName = "arena_old_ranking_user"; // テーブル名
            
        }
    }

}
