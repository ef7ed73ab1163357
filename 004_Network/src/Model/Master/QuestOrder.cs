/*
 * Converts rows of the quest_order master table, seven string columns, between key-value
 * collections and a typed object. createQuestOrder and deserialize fill the properties from a
 * dictionary or a Hashtable. serialize, createTable and setSchema send the same columns back out
 * or to the base class in one fixed order. NeedQuestId and NeedQuestOrderId are kept as plain
 * strings, and nothing here resolves or checks them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using UnityEngine;
using ModelsUtil;

namespace Model.Master{
    /// <summary>
    /// Holds one quest_order row, with every value stored as text.
    /// </summary>
    public class QuestOrder : ModelBaseForMaster{
        public QuestOrder() : base(){}
        /// <summary>
        /// Must match the literal repeated in Constants.TableName.
        /// </summary>
        override public string TableName { get { return "quest_order"; } }
        public string Id { get; set; }
        public string NeedQuestId { get; set; }
        public string NeedQuestOrderId { get; set; }
        public string CategoryOrder { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Reads each of the seven columns with ModelsHelper.TryGetValue and turns it into text
        /// with Convert.ToString. A numeric id in the input, such as 12, is stored as "12". The
        /// dictionary passed in is left unchanged.
        /// </summary>
        public static QuestOrder createQuestOrder(IDictionary<string, object> param)
        {
            QuestOrder acc__ = new QuestOrder();
            acc__.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            acc__.NeedQuestId = Convert.ToString(ModelsHelper.TryGetValue(param, "need_quest_id"));
            acc__.NeedQuestOrderId = Convert.ToString(ModelsHelper.TryGetValue(param, "need_quest_order_id"));
            acc__.CategoryOrder = Convert.ToString(ModelsHelper.TryGetValue(param, "category_order"));
            acc__.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            acc__.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            acc__.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return acc__;
        }

        /// <summary>
        /// Does not use its Param argument. It gives the base class seven TEXT columns, and only id
        /// is marked as the primary key.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> acc__ = new List<Schema>();
                        acc__.Add(new Schema(TYPE.TEXT,"id"
                                                                                                            ,Schema.Attribute.Primary_Key));
                        acc__.Add(new Schema(TYPE.TEXT,"need_quest_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"need_quest_order_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"category_order"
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
        /// Lists each property as a Column with no condition or conjunction, in schema order, and
        /// returns the result of base.serialize for that list.
        /// </summary>
        public override List<Column> serialize(){
            List<Column> acc__ = new List<Column>();
                acc__.Add(new Column("id",Id,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("need_quest_id",NeedQuestId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("need_quest_order_id",NeedQuestOrderId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("category_order",CategoryOrder,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("delete_flg",DeleteFlg,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("insert_date",InsertDate,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("update_date",UpdateDate,Column.ConditionType.None,Column.ConjuctionType.None));
            return base.serialize(acc__);
        }

        /// <summary>
        /// After the base call, each column is cast directly from the Hashtable. An absent key
        /// yields null, and a present value that is not a string throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param){
            base.deserialize(param);
            Id = (string)param["id"];
            NeedQuestId = (string)param["need_quest_id"];
            NeedQuestOrderId = (string)param["need_quest_order_id"];
            CategoryOrder = (string)param["category_order"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Returns a new dictionary with the seven column names mapped to the current values, nulls
        /// included. Because the key set is fixed, Add never sees a duplicate.
        /// </summary>
        public Dictionary<string, object> createTable(){
            Dictionary<string, object> acc__ = new Dictionary<string, object>();
            acc__.Add("id", Id);
            acc__.Add("need_quest_id", NeedQuestId);
            acc__.Add("need_quest_order_id", NeedQuestOrderId);
            acc__.Add("category_order", CategoryOrder);
            acc__.Add("delete_flg", DeleteFlg);
            acc__.Add("insert_date", InsertDate);
            acc__.Add("update_date", UpdateDate);
            return acc__;
        }

        /// <summary>
        /// Provides the table name as a constant usable without an instance.
        /// </summary>
        public static class Constants{
            public const string TableName = "quest_order";
        }
    }
}
