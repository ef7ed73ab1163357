/*
 * Holds one row of the quest_wave_enemy_drop table, tied to a wave enemy through QuestWaveEnemyId.
 * Every column except the two dates becomes a long via ModelsHelper.ToInt64, from either a
 * QuestWaveEnemyDrop model or a dictionary keyed by column name. Its columns and parsing match
 * ParsedQuestSceneDropChance except for the parent key.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedQuestWaveEnemyDrop : IParsedMasterModel
    {
        public ParsedQuestWaveEnemyDrop() : base(){}
        public ParsedQuestWaveEnemyDrop(QuestWaveEnemyDrop model) : this() { Parse(model); }
        public ParsedQuestWaveEnemyDrop(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "quest_wave_enemy_drop"; } }
        /// <summary>
        /// Casts to QuestWaveEnemyDrop first, so another model type throws InvalidCastException
        /// before any property is written.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((QuestWaveEnemyDrop)model); }

        public long Id {get; set;}
        /// <summary>
        /// Parent link to a quest_wave_enemy row, read from the quest_wave_enemy_id key in the
        /// dictionary form.
        /// </summary>
        public long QuestWaveEnemyId {get; set;}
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
        /// Reparses only when the text changes; setting null while nothing has been stored yet
        /// leaves the cached DateTime at default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Overwrites every property from the model, so an existing instance can be refilled from
        /// another row.
        /// </summary>
        public void Parse(QuestWaveEnemyDrop model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            QuestWaveEnemyId = ModelsHelper.ToInt64(model.QuestWaveEnemyId);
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
        /// keys must match the column names exactly.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            QuestWaveEnemyId = ModelsHelper.ToInt64((string)param["quest_wave_enemy_id"]);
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
            // Set last, so a failure on an earlier column leaves the previous UpdateDate and its
            // cached date in place.
            UpdateDate = (string)param["update_date"];
        }

    }
}
