/*
 * Maps one row of the quest_scene_drop_chance master table to an object that holds each of its
 * thirteen columns as a string, and moves that row between three shapes.
 * createQuestSceneDropChance builds an instance from a loosely typed dictionary. deserialize fills
 * an instance from a Hashtable after the base class has handled it. serialize and createTable turn
 * the properties back into a column list or a dictionary. setSchema declares the same columns as
 * TEXT with id as primary key, so each column name must be spelled the same way in all five
 * places.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    public class QuestSceneDropChance:ModelBaseForMaster
    {
        public static class Constants
        {
            /// <summary>
            /// Kept as a const in a nested static class so the table name can be read without
            /// creating an instance; the TableName override below returns this same value.
            /// </summary>
            public const string TableName = "quest_scene_drop_chance";
        }
        public override string TableName { get { return Constants.TableName; } }
        public QuestSceneDropChance() {}
		/// <summary>
		/// Every property is a string, including numeric-looking ones such as Count, Weight and
		/// EnchantValue, so callers must parse them, and any of them can be null after deserialize
		/// when its key is absent.
		/// </summary>
		public string Id { get; set; }
		public string QuestSceneId { get; set; }
		public string Category { get; set; }
		public string Type { get; set; }
		public string ObjectId { get; set; }
		public string Count { get; set; }
		public string EnchantType { get; set; }
		public string EnchantValueType { get; set; }
		public string EnchantValue { get; set; }
		public string Weight { get; set; }
		public string DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate { get; set; }

        /// <summary>
        /// Each value passes through Convert.ToString, so a boxed integer 30 under weight becomes
        /// "30", and a null value becomes an empty string rather than null.
        /// </summary>
        public static QuestSceneDropChance createQuestSceneDropChance(IDictionary<string, object> param) {
            var model = new QuestSceneDropChance();
            model.Id = Convert.ToString(param.TryGetValue("id"));
            model.QuestSceneId = Convert.ToString(param.TryGetValue("quest_scene_id"));
            model.Category = Convert.ToString(param.TryGetValue("category"));
            model.Type = Convert.ToString(param.TryGetValue("type"));
            model.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
            model.Count = Convert.ToString(param.TryGetValue("count"));
            model.EnchantType = Convert.ToString(param.TryGetValue("enchant_type"));
            model.EnchantValueType = Convert.ToString(param.TryGetValue("enchant_value_type"));
            model.EnchantValue = Convert.ToString(param.TryGetValue("enchant_value"));
            model.Weight = Convert.ToString(param.TryGetValue("weight"));
            model.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
            model.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
            model.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
            return model;
        }
        /// <summary>
        /// Builds the column definitions in the same order that serialize and createTable use and
        /// hands them to the base class; all are TEXT to match the string properties, and only id
        /// carries the primary-key attribute.
        /// </summary>
        protected override void setSchema(List<Schema> Param) {
            var schemaList = new List<UnityLibs.Schema>();
            schemaList.Add(new UnityLibs.Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            schemaList.Add(new UnityLibs.Schema("TEXT", "quest_scene_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "category"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "type"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "object_id"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "count"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enchant_type"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enchant_value_type"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "enchant_value"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "weight"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "delete_flg"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "insert_date"));
            schemaList.Add(new UnityLibs.Schema("TEXT", "update_date"));
            base.setSchema(schemaList);
        }
        /// <summary>
        /// Pairs each column name with its current property value, nulls included, and lets the
        /// base class produce the final column list.
        /// </summary>
        public override List<Column> serialize() {
            var Param = new List<UnityLibs.Column>();
            Param.Add(new UnityLibs.Column("id", Id));
            Param.Add(new UnityLibs.Column("quest_scene_id", QuestSceneId));
            Param.Add(new UnityLibs.Column("category", Category));
            Param.Add(new UnityLibs.Column("type", Type));
            Param.Add(new UnityLibs.Column("object_id", ObjectId));
            Param.Add(new UnityLibs.Column("count", Count));
            Param.Add(new UnityLibs.Column("enchant_type", EnchantType));
            Param.Add(new UnityLibs.Column("enchant_value_type", EnchantValueType));
            Param.Add(new UnityLibs.Column("enchant_value", EnchantValue));
            Param.Add(new UnityLibs.Column("weight", Weight));
            Param.Add(new UnityLibs.Column("delete_flg", DeleteFlg));
            Param.Add(new UnityLibs.Column("insert_date", InsertDate));
            Param.Add(new UnityLibs.Column("update_date", UpdateDate));
            return base.serialize(Param);
        }
        /// <summary>
        /// Reads each column with a direct string cast: a missing key yields null, and a value that
        /// is not a string, such as a boxed integer, throws InvalidCastException where the factory
        /// would have converted it.
        /// </summary>
        public override void deserialize(Hashtable param) {
            base.deserialize(param);
            Id = (string)param["id"];
            QuestSceneId = (string)param["quest_scene_id"];
            Category = (string)param["category"];
            Type = (string)param["type"];
            ObjectId = (string)param["object_id"];
            Count = (string)param["count"];
            EnchantType = (string)param["enchant_type"];
            EnchantValueType = (string)param["enchant_value_type"];
            EnchantValue = (string)param["enchant_value"];
            Weight = (string)param["weight"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
		/// <summary>
		/// Returns a new dictionary keyed by the names the factory reads; the thirteen keys are
		/// distinct literals, so Add never meets a duplicate, and null properties are stored as
		/// null.
		/// </summary>
		public Dictionary<string, object> createTable() {
            var dict = new Dictionary<string, object>();
            dict.Add("id", Id);
            dict.Add("quest_scene_id", QuestSceneId);
            dict.Add("category", Category);
            dict.Add("type", Type);
            dict.Add("object_id", ObjectId);
            dict.Add("count", Count);
            dict.Add("enchant_type", EnchantType);
            dict.Add("enchant_value_type", EnchantValueType);
            dict.Add("enchant_value", EnchantValue);
            dict.Add("weight", Weight);
            dict.Add("delete_flg", DeleteFlg);
            dict.Add("insert_date", InsertDate);
            dict.Add("update_date", UpdateDate);
            return dict;
        }
	}
}
