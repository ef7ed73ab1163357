/*
 * Holds one row of the quest_scene_drop_chance table, linked to its scene through QuestSceneId.
 * Every column except the two dates becomes a long via ModelsHelper.ToInt64, whether read from a
 * QuestSceneDropChance model or from a dictionary keyed by column name. Its columns and parsing
 * match ParsedQuestWaveEnemyDrop except for the parent key, quest_scene_id.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedQuestSceneDropChance : IParsedMasterModel
    {
        public ParsedQuestSceneDropChance() : base(){}
        public ParsedQuestSceneDropChance(QuestSceneDropChance model) : this() { Parse(model); }
        public ParsedQuestSceneDropChance(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "quest_scene_drop_chance"; } }
        /// <summary>
        /// Casts to QuestSceneDropChance first, so handing in another model type throws
        /// InvalidCastException before any property changes.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((QuestSceneDropChance)model); }

        public long Id {get; set;}
        public long QuestSceneId {get; set;}
        public long Category {get; set;}
        public long Type {get; set;}
        public long ObjectId {get; set;}
        public long Count {get; set;}
        public long EnchantType {get; set;}
        public long EnchantValueType {get; set;}
        public long EnchantValue {get; set;}
        public long Weight {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Reparses through ModelsHelper.ToDateTime only when the text changes; setting null while
        /// the stored value is still null leaves the cached date at default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        /// <summary>
        /// Returns the DateTime cached by the UpdateDate setter, with no conversion at call time.
        /// </summary>
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Overwrites every property, so one instance can be refilled from another row; numeric
        /// columns go through ModelsHelper.ToInt64.
        /// </summary>
        public void Parse(QuestSceneDropChance model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            QuestSceneId = ModelsHelper.ToInt64(model.QuestSceneId);
            Category = ModelsHelper.ToInt64(model.Category);
            Type = ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            Count = ModelsHelper.ToInt64(model.Count);
            EnchantType = ModelsHelper.ToInt64(model.EnchantType);
            EnchantValueType = ModelsHelper.ToInt64(model.EnchantValueType);
            EnchantValue = ModelsHelper.ToInt64(model.EnchantValue);
            Weight = ModelsHelper.ToInt64(model.Weight);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each value is cast with (string), so a non-string entry throws InvalidCastException;
        /// keys must match the snake_case column names exactly.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            QuestSceneId = ModelsHelper.ToInt64((string)param["quest_scene_id"]);
            Category = ModelsHelper.ToInt64((string)param["category"]);
            Type = ModelsHelper.ToInt64((string)param["type"]);
            ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
            Count = ModelsHelper.ToInt64((string)param["count"]);
            EnchantType = ModelsHelper.ToInt64((string)param["enchant_type"]);
            EnchantValueType = ModelsHelper.ToInt64((string)param["enchant_value_type"]);
            EnchantValue = ModelsHelper.ToInt64((string)param["enchant_value"]);
            Weight = ModelsHelper.ToInt64((string)param["weight"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Set last, so an exception on an earlier column leaves the old UpdateDate and its
            // cached DateTime beside partly replaced columns.
            UpdateDate = (string)param["update_date"];
        }

    }
}
