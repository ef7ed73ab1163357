/*
 * Converts rows of the quest_group master table, eight string columns, between dictionaries,
 * Hashtables, column lists and a typed object. The static factory and deserialize fill the
 * properties, and serialize, createTable and setSchema pass the same columns back out or to the
 * base class in one fixed order. Each column name appears in all five methods, so a change to the
 * table must be made in each of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using UnityEngine;
using ModelsUtil;

namespace Model.Master{
    /// <summary>
    /// Holds one row of quest_group with every value kept as text. Category and OrderNo are strings
    /// too, so sorting or comparing them orders them as text, which puts "10" before "9".
    /// </summary>
    public class QuestGroup : ModelBaseForMaster{
        public QuestGroup() : base(){}
        /// <summary>
        /// This must match Constants.TableName, which repeats the literal as a constant.
        /// </summary>
        override public string TableName { get { return "quest_group"; } }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string OrderNo { get; set; }
        public string DisplayType { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Reads each column through ModelsHelper.TryGetValue and Convert.ToString. A numeric value
        /// coming from parsed data is therefore stored as its text form, such as 2 becoming "2".
        /// The input dictionary is not changed.
        /// </summary>
        public static QuestGroup createQuestGroup(IDictionary<string, object> param)
        {
            QuestGroup acc__ = new QuestGroup();
            acc__.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            acc__.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            acc__.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            acc__.OrderNo = Convert.ToString(ModelsHelper.TryGetValue(param, "order_no"));
            acc__.DisplayType = Convert.ToString(ModelsHelper.TryGetValue(param, "display_type"));
            acc__.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            acc__.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            acc__.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return acc__;
        }

        /// <summary>
        /// The incoming Param list is not used. The method hands the base class eight TEXT column
        /// definitions, with id as the only primary key.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> acc__ = new List<Schema>();
                        acc__.Add(new Schema(TYPE.TEXT,"id"
                                                                                                            ,Schema.Attribute.Primary_Key));
                        acc__.Add(new Schema(TYPE.TEXT,"name"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"category"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"order_no"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"display_type"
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
        /// Pairs each column name with its current property value in schema order. Neither a
        /// condition type nor a conjunction type is set, and the result comes from base.serialize.
        /// </summary>
        public override List<Column> serialize(){
            List<Column> acc__ = new List<Column>();
                acc__.Add(new Column("id",Id,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("name",Name,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("category",Category,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("order_no",OrderNo,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("display_type",DisplayType,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("delete_flg",DeleteFlg,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("insert_date",InsertDate,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("update_date",UpdateDate,Column.ConditionType.None,Column.ConjuctionType.None));
            return base.serialize(acc__);
        }

        /// <summary>
        /// Calls the base first, then casts each Hashtable entry straight to string. A missing key
        /// gives null. A non-string value throws InvalidCastException, unlike in createQuestGroup,
        /// which converts it.
        /// </summary>
        public override void deserialize(Hashtable param){
            base.deserialize(param);
            Id = (string)param["id"];
            Name = (string)param["name"];
            Category = (string)param["category"];
            OrderNo = (string)param["order_no"];
            DisplayType = (string)param["display_type"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Copies the eight properties into a fresh dictionary under their column names. Null
        /// values are allowed, and later changes to the object do not alter the returned
        /// dictionary's entries.
        /// </summary>
        public Dictionary<string, object> createTable(){
            Dictionary<string, object> acc__ = new Dictionary<string, object>();
            acc__.Add("id", Id);
            acc__.Add("name", Name);
            acc__.Add("category", Category);
            acc__.Add("order_no", OrderNo);
            acc__.Add("display_type", DisplayType);
            acc__.Add("delete_flg", DeleteFlg);
            acc__.Add("insert_date", InsertDate);
            acc__.Add("update_date", UpdateDate);
            return acc__;
        }

        /// <summary>
        /// Makes the table name available without creating an instance.
        /// </summary>
        public static class Constants{
            public const string TableName = "quest_group";
        }
    }
}
