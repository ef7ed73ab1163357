/*
 * Maps one row of the quest_wave_enemy_drop master table onto an object whose thirteen columns are
 * all held as strings. A row can come in through createQuestWaveEnemyDrop from a loosely typed
 * dictionary, or through deserialize from a Hashtable. It goes out through serialize as a Column
 * list handed to the base class, or through createTable as a plain dictionary. setSchema declares
 * the same thirteen columns as TEXT, with id as primary key. Column names are typed by hand in all
 * five of these places, so adding or renaming a column means editing every one of them.
 */
#pragma warning disable 4014
#pragma warning disable 109
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class QuestWaveEnemyDrop : ModelBaseForMaster
    {
        public QuestWaveEnemyDrop ()
        {
        }

        /// <summary>
        /// Returns the constant rather than a literal, so the table name is written once in
        /// Constants and can also be read without an instance.
        /// </summary>
        public override string TableName
        {
            get { return Constants.TableName; }
        }
        /// <summary>
        /// Id is the only column marked Primary_Key in setSchema. Every property here is a string,
        /// so numeric columns such as count and weight reach callers unparsed.
        /// </summary>
        public string Id { set; get; } // primary
        public string QuestWaveEnemyId { set; get; }
        public string Category { set; get; }
        public string Type { set; get; }
        public string ObjectId { set; get; }
        public string Count { set; get; }
        public string EnchantType { set; get; }
        public string EnchantValueType { set; get; }
        public string EnchantValue { set; get; }
        public string Weight { set; get; }
        public string DeleteFlg { set; get; }
        public string InsertDate { set; get; }
        public string UpdateDate { set; get; }

        /// <summary>
        /// Builds a fresh instance and fills each property by key lookup. Convert.ToString accepts
        /// any boxed value, so a count delivered as the integer 3 becomes "3" instead of failing.
        /// The new modifier compiles quietly even if nothing is hidden, because warning 109 is
        /// disabled at the top of the file.
        /// </summary>
        new public static QuestWaveEnemyDrop createQuestWaveEnemyDrop(IDictionary<string, Object> param)
        {
            QuestWaveEnemyDrop model = new QuestWaveEnemyDrop();

            // Convert.ToString(object) turns a null result into an empty string, so a property set
            // here is never null even when the lookup finds nothing.
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));

            model.QuestWaveEnemyId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_wave_enemy_id"));

            model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));

            model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));

            model.ObjectId = Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
            model.Count = Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
            model.EnchantType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_type"));
            model.EnchantValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_type"));
            model.EnchantValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value"));
            model.Weight = Convert.ToString(ModelsHelper.TryGetValue(param, "weight"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

            return model;
        }

        /// <summary>
        /// Ignores the incoming list and builds a new one on each call, so repeated calls always
        /// pass the same thirteen entries to the base.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> setSchema = new List<Schema>();

            // Every column is TEXT, matching the string properties; only id carries the
            // primary-key attribute.
            setSchema.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
            setSchema.Add(new Schema("TEXT",  "quest_wave_enemy_id"));
            setSchema.Add(new Schema("TEXT",  "category"));
            setSchema.Add(new Schema("TEXT",  "type"));
            setSchema.Add(new Schema("TEXT",  "object_id"));
            setSchema.Add(new Schema("TEXT",  "count"));
            setSchema.Add(new Schema("TEXT",  "enchant_type"));
            setSchema.Add(new Schema("TEXT",  "enchant_value_type"));
            setSchema.Add(new Schema("TEXT",  "enchant_value"));
            setSchema.Add(new Schema("TEXT",  "weight"));
            setSchema.Add(new Schema("TEXT",  "delete_flg"));
            setSchema.Add(new Schema("TEXT",  "insert_date"));
            setSchema.Add(new Schema("TEXT",  "update_date"));

            base.setSchema(setSchema);
        }


        /// <summary>
        /// Column order and names mirror setSchema, and every column uses ConditionType.None; the
        /// returned list is whatever base.serialize produces from it.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> serialized = new List<Column>();

            serialized.Add(new Column("id", Id, Column.ConditionType.None));
            serialized.Add(new Column("quest_wave_enemy_id", QuestWaveEnemyId, Column.ConditionType.None));
            serialized.Add(new Column("category", Category, Column.ConditionType.None));
            serialized.Add(new Column("type", Type, Column.ConditionType.None));
            serialized.Add(new Column("object_id", ObjectId, Column.ConditionType.None));
            serialized.Add(new Column("count", Count, Column.ConditionType.None));
            serialized.Add(new Column("enchant_type", EnchantType, Column.ConditionType.None));
            serialized.Add(new Column("enchant_value_type", EnchantValueType, Column.ConditionType.None));
            serialized.Add(new Column("enchant_value", EnchantValue, Column.ConditionType.None));
            serialized.Add(new Column("weight", Weight, Column.ConditionType.None));
            serialized.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None));
            serialized.Add(new Column("insert_date", InsertDate, Column.ConditionType.None));
            serialized.Add(new Column("update_date", UpdateDate, Column.ConditionType.None));

            // Null property values are passed through as they are; nothing here replaces them with
            // empty strings.
            return base.serialize(serialized);
        }

        /// <summary>
        /// Runs the base step first, then overwrites each property. A missing Hashtable key yields
        /// null, but a value that is present and not a string, such as a boxed 3 for count, makes
        /// the cast throw InvalidCastException. This differs from createQuestWaveEnemyDrop, which
        /// converts such values.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            QuestWaveEnemyId = (string)param["quest_wave_enemy_id"];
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
        /// Returns a new dictionary on each call, so callers may change it without touching the
        /// model. Dictionary.Add throws on a repeated key, so the thirteen keys must stay distinct;
        /// null values are stored as null.
        /// </summary>
        public Dictionary<string, Object> createTable()
        {
            Dictionary<string, Object> table = new Dictionary<string, Object>();

            table.Add("id", Id);
            table.Add("quest_wave_enemy_id", QuestWaveEnemyId);
            table.Add("category", Category);
            table.Add("type", Type);
            table.Add("object_id", ObjectId);
            table.Add("count", Count);
            table.Add("enchant_type", EnchantType);
            table.Add("enchant_value_type", EnchantValueType);
            table.Add("enchant_value", EnchantValue);
            table.Add("weight", Weight);
            table.Add("delete_flg", DeleteFlg);
            table.Add("insert_date", InsertDate);
            table.Add("update_date", UpdateDate);

            return table;
        }

        /// <summary>
        /// Holds the table name as a compile-time constant; new hides any Constants class of the
        /// same name in the base type.
        /// </summary>
        public new static class Constants
        {
            /// <summary>
            /// Must match the name the master data uses for this table, since TableName returns it
            /// unchanged.
            /// </summary>
            public const string TableName = "quest_wave_enemy_drop";
        }
    }


}
