/*
 * Converts rows of the quest_mission master table, fifteen string columns, between key-value
 * collections and a typed object. createQuestMission reads a generic dictionary and converts each
 * value to text. deserialize reads a Hashtable and requires each value to already be a string or
 * absent. serialize and createTable write the properties back out in the same column order that
 * setSchema declares to the base class. QuestId and QuestSceneId hold keys into other tables as
 * plain strings, and nothing here checks that those rows exist. Every column name is written out
 * in all five methods, so a new column must be added to each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using UnityEngine;
using ModelsUtil;

namespace Model.Master{
    /// <summary>
    /// Holds one quest_mission row. Counts, ids and flags are all strings, so code that needs
    /// numbers must parse them itself.
    /// </summary>
    public class QuestMission : ModelBaseForMaster{
        public QuestMission() : base(){}
        /// <summary>
        /// This must stay equal to Constants.TableName, which is the same literal written a second
        /// time.
        /// </summary>
        override public string TableName { get { return "quest_mission"; } }
        /// <summary>
        /// This is the key column and the only one setSchema marks as a primary key.
        /// </summary>
        public string Id { get; set; }
        public string QuestId { get; set; }
        public string QuestSceneId { get; set; }
        public string Caption { get; set; }
        public string OrderNo { get; set; }
        public string MissionType { get; set; }
        public string MissionValue { get; set; }
        /// <summary>
        /// Inside this class the bare name Type refers to this string property rather than
        /// System.Type, because member lookup finds the property first. Code added here that needs
        /// System.Type must qualify it.
        /// </summary>
        public string Type { get; set; }
        public string ObjectId { get; set; }
        /// <summary>
        /// Like Type, this name hides any outer member called Count within the class, and it holds
        /// text rather than a number.
        /// </summary>
        public string Count { get; set; }
        public string GiftBoxCaption { get; set; }
        public string MessageId { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Creates an instance from a read-only dictionary. Each column is fetched with
        /// ModelsHelper.TryGetValue and passed through Convert.ToString, so parsed numbers such as
        /// a count of 5 become "5" instead of causing an error. The column names here must match
        /// the keys that the incoming data uses.
        /// </summary>
        public static QuestMission createQuestMission(IDictionary<string, object> param)
        {
            QuestMission acc__ = new QuestMission();
            acc__.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            acc__.QuestId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_id"));
            acc__.QuestSceneId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_scene_id"));
            acc__.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            acc__.OrderNo = Convert.ToString(ModelsHelper.TryGetValue(param, "order_no"));
            acc__.MissionType = Convert.ToString(ModelsHelper.TryGetValue(param, "mission_type"));
            acc__.MissionValue = Convert.ToString(ModelsHelper.TryGetValue(param, "mission_value"));
            acc__.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            acc__.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            acc__.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            acc__.GiftBoxCaption = Convert.ToString(ModelsHelper.TryGetValue(param, "gift_box_caption"));
            acc__.MessageId = Convert.ToString(ModelsHelper.TryGetValue(param, "message_id"));
            acc__.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            acc__.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            acc__.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return acc__;
        }

        /// <summary>
        /// Discards the Param argument and passes fifteen TEXT definitions of its own to the base
        /// class. Only id has the Primary_Key attribute, so the same quest_id or quest_scene_id can
        /// appear on many rows as far as this schema is concerned.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> acc__ = new List<Schema>();
                        acc__.Add(new Schema(TYPE.TEXT,"id"
                                                                                                            ,Schema.Attribute.Primary_Key));
                        acc__.Add(new Schema(TYPE.TEXT,"quest_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"quest_scene_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"caption"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"order_no"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"mission_type"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"mission_value"
                                                                                                            ));
                        // The column is named type, matching the Type property. Keep it distinct
                        // from mission_type when editing, because both exist side by side.
                        acc__.Add(new Schema(TYPE.TEXT,"type"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"object_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"count"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"gift_box_caption"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"message_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"delete_flg"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"insert_date"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"update_date"
                                                                                                            ));
            base.setSchema(acc__);
        }

        /// <summary>
        /// Emits one Column per property in schema order, with ConditionType.None and
        /// ConjuctionType.None on each. It returns the list that base.serialize produces. Null
        /// properties are passed on unchanged.
        /// </summary>
        public override List<Column> serialize(){
            List<Column> acc__ = new List<Column>();
                acc__.Add(new Column("id",Id,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("quest_id",QuestId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("quest_scene_id",QuestSceneId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("caption",Caption,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("order_no",OrderNo,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("mission_type",MissionType,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("mission_value",MissionValue,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("type",Type,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("object_id",ObjectId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("count",Count,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("gift_box_caption",GiftBoxCaption,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("message_id",MessageId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("delete_flg",DeleteFlg,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("insert_date",InsertDate,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("update_date",UpdateDate,Column.ConditionType.None,Column.ConjuctionType.None));
            return base.serialize(acc__);
        }

        /// <summary>
        /// Runs the base deserialize before reading the columns. Each value is cast to string, so a
        /// missing key leaves null. A boxed number, such as a count read as an int, throws
        /// InvalidCastException where createQuestMission would have converted it.
        /// </summary>
        public override void deserialize(Hashtable param){
            base.deserialize(param);
            Id = (string)param["id"];
            QuestId = (string)param["quest_id"];
            QuestSceneId = (string)param["quest_scene_id"];
            Caption = (string)param["caption"];
            OrderNo = (string)param["order_no"];
            MissionType = (string)param["mission_type"];
            MissionValue = (string)param["mission_value"];
            Type = (string)param["type"];
            ObjectId = (string)param["object_id"];
            Count = (string)param["count"];
            GiftBoxCaption = (string)param["gift_box_caption"];
            MessageId = (string)param["message_id"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Builds a new dictionary from the fifteen properties under their column names, null
        /// values included. The keys are literal and unique, so Add cannot fail on a duplicate.
        /// </summary>
        public Dictionary<string, object> createTable(){
            Dictionary<string, object> acc__ = new Dictionary<string, object>();
            acc__.Add("id", Id);
            acc__.Add("quest_id", QuestId);
            acc__.Add("quest_scene_id", QuestSceneId);
            acc__.Add("caption", Caption);
            acc__.Add("order_no", OrderNo);
            acc__.Add("mission_type", MissionType);
            acc__.Add("mission_value", MissionValue);
            acc__.Add("type", Type);
            acc__.Add("object_id", ObjectId);
            acc__.Add("count", Count);
            acc__.Add("gift_box_caption", GiftBoxCaption);
            acc__.Add("message_id", MessageId);
            acc__.Add("delete_flg", DeleteFlg);
            acc__.Add("insert_date", InsertDate);
            acc__.Add("update_date", UpdateDate);
            return acc__;
        }

        /// <summary>
        /// Lets other code name the table through a constant, without an instance.
        /// </summary>
        public static class Constants{
            public const string TableName = "quest_mission";
        }
    }
}
