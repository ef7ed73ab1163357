using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedQuestWaveEnemy : IParsedMasterModel
    {
        public ParsedQuestWaveEnemy() : base(){}
        public ParsedQuestWaveEnemy(QuestWaveEnemy model) : this() { Parse(model); }
        public ParsedQuestWaveEnemy(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "quest_wave_enemy"; } }
        /// <summary>
        /// Casts to QuestWaveEnemy first, so passing another model type throws InvalidCastException
        /// before any property changes.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((QuestWaveEnemy)model); }

        public long Id {get; set;}
        public long QuestWaveId {get; set;}
        public long EnemyId {get; set;}
        public long EnemyLevel {get; set;}
        public long EnemyMaxLevel {get; set;}
        public long EnemyLevelUpValue {get; set;}
        public long EnemyLevelUpSpan {get; set;}
        public long EnemyBaseExp {get; set;}
        public long EnemyMaxExp {get; set;}
        public long EnemyExpUpSpan {get; set;}
        public long PositionX {get; set;}
        public long PositionY {get; set;}
        public double FlinchingAmount {get; set;}
        public long MinDropCount {get; set;}
        /// <summary>
        /// The property name and its dictionary key max_drom_count must stay spelled exactly as
        /// they are, since the dictionary Parse looks the column up by that literal key.
        /// </summary>
        public long MaxDromCount {get; set;}
        public long BossFlg {get; set;}
        public double ArenaPointValue {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Converts through ModelsHelper.ToDateTime only when the text differs from the stored one;
        /// a first null assignment leaves the cached value at default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(QuestWaveEnemy model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            QuestWaveId = ModelsHelper.ToInt64(model.QuestWaveId);
            EnemyId = ModelsHelper.ToInt64(model.EnemyId);
            EnemyLevel = ModelsHelper.ToInt64(model.EnemyLevel);
            EnemyMaxLevel = ModelsHelper.ToInt64(model.EnemyMaxLevel);
            EnemyLevelUpValue = ModelsHelper.ToInt64(model.EnemyLevelUpValue);
            EnemyLevelUpSpan = ModelsHelper.ToInt64(model.EnemyLevelUpSpan);
            EnemyBaseExp = ModelsHelper.ToInt64(model.EnemyBaseExp);
            EnemyMaxExp = ModelsHelper.ToInt64(model.EnemyMaxExp);
            EnemyExpUpSpan = ModelsHelper.ToInt64(model.EnemyExpUpSpan);
            PositionX = ModelsHelper.ToInt64(model.PositionX);
            PositionY = ModelsHelper.ToInt64(model.PositionY);
            FlinchingAmount = ModelsHelper.ToDouble(model.FlinchingAmount);
            MinDropCount = ModelsHelper.ToInt64(model.MinDropCount);
            MaxDromCount = ModelsHelper.ToInt64(model.MaxDromCount);
            BossFlg = ModelsHelper.ToInt64(model.BossFlg);
            ArenaPointValue = ModelsHelper.ToDouble(model.ArenaPointValue);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each entry is cast with (string) before conversion, so a non-string value throws
        /// InvalidCastException and leaves earlier columns already overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            QuestWaveId = ModelsHelper.ToInt64((string)param["quest_wave_id"]);
            EnemyId = ModelsHelper.ToInt64((string)param["enemy_id"]);
            EnemyLevel = ModelsHelper.ToInt64((string)param["enemy_level"]);
            EnemyMaxLevel = ModelsHelper.ToInt64((string)param["enemy_max_level"]);
            EnemyLevelUpValue = ModelsHelper.ToInt64((string)param["enemy_level_up_value"]);
            EnemyLevelUpSpan = ModelsHelper.ToInt64((string)param["enemy_level_up_span"]);
            EnemyBaseExp = ModelsHelper.ToInt64((string)param["enemy_base_exp"]);
            EnemyMaxExp = ModelsHelper.ToInt64((string)param["enemy_max_exp"]);
            EnemyExpUpSpan = ModelsHelper.ToInt64((string)param["enemy_exp_up_span"]);
            PositionX = ModelsHelper.ToInt64((string)param["position_x"]);
            PositionY = ModelsHelper.ToInt64((string)param["position_y"]);
            FlinchingAmount = ModelsHelper.ToDouble((string)param["flinching_amount"]);
            MinDropCount = ModelsHelper.ToInt64((string)param["min_drop_count"]);
            MaxDromCount = ModelsHelper.ToInt64((string)param["max_drom_count"]);
            BossFlg = ModelsHelper.ToInt64((string)param["boss_flg"]);
            ArenaPointValue = ModelsHelper.ToDouble((string)param["arena_point_value"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

    }
}
