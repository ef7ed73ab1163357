/*
 * Models one ranker entry for a quest: user id, name, rank, level, character form id and user
 * character form id. createQuestRanker reads these from a parsed response dictionary, using
 * defaults for missing keys. serialize and createTable write the numeric fields as decimal strings
 * under the same six snake_case keys, and deserialize parses those strings back with long.Parse,
 * so values survive a round trip through TEXT columns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class QuestRanker : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        /// <summary>
        /// ユーザーId
        /// </summary>
        public long  UserId { get; set; }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ランク
        /// </summary>
        public long Rank { get; set; }

        /// <summary>
        /// レベル
        /// </summary>
        public long Level { get; set; }
        /// <summary>
        /// 2.0移行対応 キャラクターフォームID
        /// </summary>
        public long CharacterFormId { get; set; }
        /// <summary>
        /// 2.0移行対応 ユーザーキャラクターフォームID
        /// </summary>
        public long UserCharacterFormId { get; set; }

        public static QuestRanker createQuestRanker(IDictionary<string, object> param)
        {
            var questRanker = new QuestRanker();

            // Missing keys do not throw: TryGetValue returns null, which gives 0 for the numeric
            // fields and an empty string for name.
            questRanker.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
            questRanker.Name = Convert.ToString(param.TryGetValue("name"));
            questRanker.Rank = Convert.ToInt64(param.TryGetValue("rank"));
            questRanker.Level = Convert.ToInt64(param.TryGetValue("level"));
            questRanker.CharacterFormId = Convert.ToInt64(param.TryGetValue("character_form_id"));
            questRanker.UserCharacterFormId = Convert.ToInt64(param.TryGetValue("user_character_form_id"));

            return questRanker;
        }

        /// <summary>
        /// Param is ignored. There are six TEXT columns, none marked Primary_Key, and their names
        /// match those used by serialize, deserialize and createTable.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            parameters.Add(new Schema("TEXT", "user_id"));
            parameters.Add(new Schema("TEXT", "name"));
            parameters.Add(new Schema("TEXT", "rank"));
            parameters.Add(new Schema("TEXT", "level"));
            parameters.Add(new Schema("TEXT", "character_form_id"));
            parameters.Add(new Schema("TEXT", "user_character_form_id"));
            base.setSchema(parameters);
        }

        public override List<Column> serialize()
        {
            // Column names and order match setSchema. Each number is written with ToString, so
            // Rank 3 becomes "3" and Level 0 becomes "0".
            var parameters = new List<Column>();
            parameters.Add(new Column("user_id", this.UserId.ToString()));
            parameters.Add(new Column("name",this.Name));
            parameters.Add(new Column("rank", this.Rank.ToString()));
            parameters.Add(new Column("level", this.Level.ToString()));
            parameters.Add(new Column("character_form_id", this.CharacterFormId.ToString()));
            parameters.Add(new Column("user_character_form_id", this.UserCharacterFormId.ToString()));

            return base.serialize(parameters);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
            // Every numeric column must be present as a decimal string; long.Parse throws on null
            // or non-numeric text. Name is taken as stored and may be null.
            this.UserId = long.Parse((string)param["user_id"]);
            this.Name = (string)param["name"];
            this.Rank = long.Parse((string)param["rank"]);
            this.Level = long.Parse((string)param["level"]);
            this.CharacterFormId = long.Parse((string)param["character_form_id"]);
            this.UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);
        }

        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleのTableListを作る為のDictionaryを作成するメソッド
        /// </summary>
        /// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            // Uses the same six keys and string values as serialize, so the dictionary mirrors the
            // stored row.
            var questRankerTable = new  Dictionary<string, object>();
            questRankerTable.Add ("user_id", this.UserId.ToString());
            questRankerTable.Add ("name", this.Name);
            questRankerTable.Add ("rank", this.Rank.ToString());
            questRankerTable.Add ("level", this.Level.ToString());
            questRankerTable.Add ("character_form_id", this.CharacterFormId.ToString());
            questRankerTable.Add ("user_character_form_id", this.UserCharacterFormId.ToString());
            return questRankerTable;
        }
        public static class Constants {
            public const string TableName = "quest_ranker";
        }

    }
}
