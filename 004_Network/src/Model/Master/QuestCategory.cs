/*
 * Converts rows of the quest_category master table between key-value collections and a typed
 * object that holds every column as a string. createQuestCategory builds an instance from a
 * generic dictionary, and deserialize fills an existing instance from a Hashtable. serialize and
 * createTable turn the properties back into a column list or a new dictionary. setSchema gives the
 * base class the table layout. All five methods repeat the same ten snake_case column names, so
 * adding or renaming a column means editing each method and the matching property together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using UnityEngine;
using ModelsUtil;

namespace Model.Master{
    /// <summary>
    /// Each instance holds one row. Every property is a string, even where the column holds
    /// numbers, flags or dates, and no method here parses or checks those values.
    /// </summary>
    public class QuestCategory : ModelBaseForMaster{
        public QuestCategory() : base(){}
        /// <summary>
        /// This is the table name the base class reads. Constants.TableName repeats the same text
        /// so that code without an instance can use it, and the two literals must be kept equal by
        /// hand.
        /// </summary>
        override public string TableName { get { return "quest_category"; } }
        /// <summary>
        /// This is the row key, the only column that setSchema marks as a primary key.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string CategoryNo { get; set; }
        public string ImageId { get; set; }
        public string ParentQuestCategoryId { get; set; }
        public string OrderNo { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Builds a new instance from a dictionary, which it only reads. Each column is fetched
        /// through ModelsHelper.TryGetValue and passed to Convert.ToString, so a non-string value
        /// such as the number 3 is stored as the text "3" instead of being rejected. deserialize
        /// treats such a value differently.
        /// </summary>
        public static QuestCategory createQuestCategory(IDictionary<string, object> param)
        {
            QuestCategory acc__ = new QuestCategory();
            acc__.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            acc__.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            acc__.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            acc__.CategoryNo = Convert.ToString(ModelsHelper.TryGetValue(param, "category_no"));
            acc__.ImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "image_id"));
            acc__.ParentQuestCategoryId = Convert.ToString(ModelsHelper.TryGetValue(param, "parent_quest_category_id"));
            acc__.OrderNo = Convert.ToString(ModelsHelper.TryGetValue(param, "order_no"));
            acc__.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            acc__.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            acc__.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return acc__;
        }

        /// <summary>
        /// Ignores the Param argument and passes its own list of ten definitions to the base class.
        /// Every column is declared as TEXT. Only id gets the primary-key attribute, and the list
        /// keeps the same column order as serialize and createTable.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> acc__ = new List<Schema>();
                        acc__.Add(new Schema(TYPE.TEXT,"id"
                                                                                                            ,Schema.Attribute.Primary_Key));
                        acc__.Add(new Schema(TYPE.TEXT,"name"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"caption"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"category_no"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"image_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"parent_quest_category_id"
                                                                                                            ));
                        acc__.Add(new Schema(TYPE.TEXT,"order_no"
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
        /// Builds one Column per property in schema order, each with no condition and no
        /// conjunction. It returns whatever base.serialize produces from that list. A property that
        /// is still null is passed on as null.
        /// </summary>
        public override List<Column> serialize(){
            List<Column> acc__ = new List<Column>();
                acc__.Add(new Column("id",Id,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("name",Name,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("caption",Caption,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("category_no",CategoryNo,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("image_id",ImageId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("parent_quest_category_id",ParentQuestCategoryId,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("order_no",OrderNo,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("delete_flg",DeleteFlg,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("insert_date",InsertDate,Column.ConditionType.None,Column.ConjuctionType.None));
                acc__.Add(new Column("update_date",UpdateDate,Column.ConditionType.None,Column.ConjuctionType.None));
            return base.serialize(acc__);
        }

        /// <summary>
        /// Lets the base class read the Hashtable first, then copies each column with a direct
        /// string cast. The Hashtable indexer returns null for a missing key, so an absent column
        /// leaves its property null. A value that is present but not a string, such as a boxed int,
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param){
            base.deserialize(param);
            Id = (string)param["id"];
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            CategoryNo = (string)param["category_no"];
            ImageId = (string)param["image_id"];
            ParentQuestCategoryId = (string)param["parent_quest_category_id"];
            OrderNo = (string)param["order_no"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Returns a new dictionary keyed by column name that holds the current property values,
        /// nulls included. The ten keys are fixed and distinct, so Add never hits a duplicate key
        /// here.
        /// </summary>
        public Dictionary<string, object> createTable(){
            Dictionary<string, object> acc__ = new Dictionary<string, object>();
            acc__.Add("id", Id);
            acc__.Add("name", Name);
            acc__.Add("caption", Caption);
            acc__.Add("category_no", CategoryNo);
            acc__.Add("image_id", ImageId);
            acc__.Add("parent_quest_category_id", ParentQuestCategoryId);
            acc__.Add("order_no", OrderNo);
            acc__.Add("delete_flg", DeleteFlg);
            acc__.Add("insert_date", InsertDate);
            acc__.Add("update_date", UpdateDate);
            return acc__;
        }

        /// <summary>
        /// Exposes the table name as a compile-time constant, for example as an attribute argument
        /// or a switch case.
        /// </summary>
        public static class Constants{
            public const string TableName = "quest_category";
        }
    }
}
