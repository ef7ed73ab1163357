/*
 * Holds one quest_reward row with every column as a string and moves it between three forms.
 * createQuestReward fills it from a key/value dictionary, serialize turns it into named columns,
 * and deserialize reads it back from a Hashtable. setSchema lays out the same eleven TEXT columns
 * with id as primary key. Each method names the columns on its own, so a column that is added or
 * renamed has to be changed in the property list, all four methods and their key strings together.
 */
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    /// <summary>
    /// Master definition of one reward of a quest. Every field is kept as the stored string.
    /// </summary>
    public class QuestReward : ModelBaseForMaster
    {
        public QuestReward()
        {
        }

        public override string TableName {
            get {
                return "quest_reward";
            }
        }

        public string Id { get;set;}
        public string QuestId { get;set;}
        public string RewardType { get;set;}
        public string Type { get;set;}
        public string ObjectId { get;set;}
        /// <summary>
        /// Count holds the amount as text, for example "10", so code that needs a number has to
        /// parse it.
        /// </summary>
        public string Count { get;set;}
        public string MessageId { get;set;}
        public string GiftBoxCaption { get;set;}
        public string DeleteFlg { get;set;}
        public string InsertDate { get;set;}
        public string UpdateDate { get;set;}

        /// <summary>
        /// A missing key becomes an empty string.
        /// </summary>
        public static QuestReward createQuestReward(IDictionary<string,object> param)
        {
            QuestReward result = new QuestReward();
            // Convert.ToString also turns non-string values into text, so an integer 3 under "id"
            // becomes "3".
            result.Id = System.Convert.ToString(param.TryGetValue<string,object>("id"));
            result.QuestId = System.Convert.ToString(param.TryGetValue<string,object>("quest_id"));
            result.RewardType = System.Convert.ToString(param.TryGetValue<string,object>("reward_type"));
            result.Type = System.Convert.ToString(param.TryGetValue<string,object>("type"));
            result.ObjectId = System.Convert.ToString(param.TryGetValue<string,object>("object_id"));
            result.Count = System.Convert.ToString(param.TryGetValue<string,object>("count"));
            result.MessageId = System.Convert.ToString(param.TryGetValue<string,object>("message_id"));
            result.GiftBoxCaption = System.Convert.ToString(param.TryGetValue<string,object>("gift_box_caption"));
            result.DeleteFlg = System.Convert.ToString(param.TryGetValue<string,object>("delete_flg"));
            result.InsertDate = System.Convert.ToString(param.TryGetValue<string,object>("insert_date"));
            result.UpdateDate = System.Convert.ToString(param.TryGetValue<string,object>("update_date"));

            return result;
        }

        /// <summary>
        /// The column order here matches the order serialize emits, with id first and update_date
        /// last.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "id", new []{Schema.Attribute.Primary_Key}),
                new Schema("TEXT", "quest_id"),
                new Schema("TEXT", "reward_type"),
                new Schema("TEXT", "type"),
                new Schema("TEXT", "object_id"),
                new Schema("TEXT", "count"),
                new Schema("TEXT", "message_id"),
                new Schema("TEXT", "gift_box_caption"),
                new Schema("TEXT", "delete_flg"),
                new Schema("TEXT", "insert_date"),
                new Schema("TEXT", "update_date")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// Each Column pairs a stored column name with the current property value, and a property
        /// that was never set is passed as null.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> columnList = new List<Column>() {
                new Column("id", Id),
                new Column("quest_id", QuestId),
                new Column("reward_type", RewardType),
                new Column("type", Type),
                new Column("object_id", ObjectId),
                new Column("count", Count),
                new Column("message_id", MessageId),
                new Column("gift_box_caption", GiftBoxCaption),
                new Column("delete_flg", DeleteFlg),
                new Column("insert_date", InsertDate),
                new Column("update_date", UpdateDate),
            };

            return base.serialize (columnList);
        }

        public override void deserialize(Hashtable param)
        {
            // The base class reads the Hashtable first, then each property is taken from the key
            // with the same column name.
            base.deserialize (param);
            // A Hashtable returns null for a missing key, so an absent column leaves the property
            // null here, unlike createQuestReward, which gives an empty string. A stored value
            // that is not a string makes the cast throw InvalidCastException.
            this.Id = (string)param ["id"];
            this.QuestId = (string)param ["quest_id"];
            this.RewardType = (string)param ["reward_type"];
            this.Type = (string)param ["type"];
            this.ObjectId = (string)param ["object_id"];
            this.Count = (string)param ["count"];
            this.MessageId = (string)param ["message_id"];
            this.GiftBoxCaption = (string)param ["gift_box_caption"];
            this.DeleteFlg = (string)param ["delete_flg"];
            this.InsertDate = (string)param ["insert_date"];
            this.UpdateDate = (string)param ["update_date"];
        }
    }
}
