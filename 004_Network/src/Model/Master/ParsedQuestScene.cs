/*
 * Holds one row of the quest_scene master table as typed properties, filled either from a
 * QuestScene model or from a dictionary of string values keyed by column name. Both Parse
 * overloads overwrite every property, passing numeric columns through ModelsHelper.ToInt64 and
 * copying text columns unchanged. The explicit IParsedMasterModel members let generic
 * master-loading code get the table name and hand in an IModel without knowing the concrete type.
 * UpdateDate keeps both its raw string and a DateTime parsed from it once per change, so readers
 * call GetParsedUpdateDate instead of reparsing.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedQuestScene : IParsedMasterModel
    {
        public ParsedQuestScene() : base(){}
        /// <summary>
        /// Chains to the empty constructor and then fills every property from the model; a null
        /// model fails at the first member access inside Parse.
        /// </summary>
        public ParsedQuestScene(QuestScene model) : this() { Parse(model); }
        public ParsedQuestScene(IDictionary param) : this() { Parse(param); }
        /// <summary>
        /// Reachable only through the interface because it is implemented explicitly; it names the
        /// table whose rows this type represents.
        /// </summary>
        string IParsedMasterModel.TableName { get { return "quest_scene"; } }
        /// <summary>
        /// Casts to QuestScene before parsing, so any other IModel implementation throws
        /// InvalidCastException before a single property is written.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((QuestScene)model); }

        public long Id {get; set;}
        public long QuestId {get; set;}
        public string Name {get; set;}
        public long Mode {get; set;}
        public long SceneNo {get; set;}
        public long UseWp {get; set;}
        public long ExemptionPattern {get; set;}
        public long ExemptionValue {get; set;}
        public long EnemyLevel {get; set;}
        public long DrainPoint {get; set;}
        public long RuneMaxCount {get; set;}
        public string PrologueOutline {get; set;}
        public string PrologueStory {get; set;}
        public string EpilogueOutline {get; set;}
        public string EpilogueStory {get; set;}
        public long BattleBackgroundId {get; set;}
        public long DisplayRankMin {get; set;}
        public long DisplayRankMax {get; set;}
        /// <summary>
        /// Kept as raw text rather than converted to long like the other id columns, so whatever
        /// the column holds reaches callers unchanged.
        /// </summary>
        public string NeedQuestSceneId {get; set;}
        public long NeedCharacterFormId {get; set;}
        public long NeedCharacterFormLevel {get; set;}
        public long DeleteFlg {get; set;}
        /// <summary>
        /// Stored only as text; unlike UpdateDate, no parsed DateTime is cached for it.
        /// </summary>
        public string InsertDate {get; set;}
        /// <summary>
        /// Backing fields for UpdateDate: the raw text and the DateTime last produced from it by
        /// ModelsHelper.ToDateTime.
        /// </summary>
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Converts only when the new string differs from the stored one, so parsing the same
        /// unchanged row twice skips the second conversion. Because updateDate_ starts as null,
        /// assigning null first leaves the cached value at default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        /// <summary>
        /// Returns the cached DateTime without parsing; it stays default(DateTime) until UpdateDate
        /// has been given a non-null value.
        /// </summary>
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Copies each column from the model, sending numeric ones through ModelsHelper.ToInt64,
        /// which decides how empty or malformed values turn out.
        /// </summary>
        public void Parse(QuestScene model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            QuestId = ModelsHelper.ToInt64(model.QuestId);
            Name = model.Name;
            Mode = ModelsHelper.ToInt64(model.Mode);
            SceneNo = ModelsHelper.ToInt64(model.SceneNo);
            UseWp = ModelsHelper.ToInt64(model.UseWp);
            ExemptionPattern = ModelsHelper.ToInt64(model.ExemptionPattern);
            ExemptionValue = ModelsHelper.ToInt64(model.ExemptionValue);
            EnemyLevel = ModelsHelper.ToInt64(model.EnemyLevel);
            DrainPoint = ModelsHelper.ToInt64(model.DrainPoint);
            RuneMaxCount = ModelsHelper.ToInt64(model.RuneMaxCount);
            PrologueOutline = model.PrologueOutline;
            PrologueStory = model.PrologueStory;
            EpilogueOutline = model.EpilogueOutline;
            EpilogueStory = model.EpilogueStory;
            BattleBackgroundId = ModelsHelper.ToInt64(model.BattleBackgroundId);
            DisplayRankMin = ModelsHelper.ToInt64(model.DisplayRankMin);
            DisplayRankMax = ModelsHelper.ToInt64(model.DisplayRankMax);
            NeedQuestSceneId = model.NeedQuestSceneId;
            NeedCharacterFormId = ModelsHelper.ToInt64(model.NeedCharacterFormId);
            NeedCharacterFormLevel = ModelsHelper.ToInt64(model.NeedCharacterFormLevel);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Looks up each column by its snake_case key and applies a (string) cast, so a non-string
        /// value throws InvalidCastException while a null value goes on to ModelsHelper or the
        /// property as null. Keys must match the column names exactly.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            QuestId = ModelsHelper.ToInt64((string)param["quest_id"]);
            Name = (string)param["name"];
            Mode = ModelsHelper.ToInt64((string)param["mode"]);
            SceneNo = ModelsHelper.ToInt64((string)param["scene_no"]);
            UseWp = ModelsHelper.ToInt64((string)param["use_wp"]);
            ExemptionPattern = ModelsHelper.ToInt64((string)param["exemption_pattern"]);
            ExemptionValue = ModelsHelper.ToInt64((string)param["exemption_value"]);
            EnemyLevel = ModelsHelper.ToInt64((string)param["enemy_level"]);
            DrainPoint = ModelsHelper.ToInt64((string)param["drain_point"]);
            RuneMaxCount = ModelsHelper.ToInt64((string)param["rune_max_count"]);
            PrologueOutline = (string)param["prologue_outline"];
            PrologueStory = (string)param["prologue_story"];
            EpilogueOutline = (string)param["epilogue_outline"];
            EpilogueStory = (string)param["epilogue_story"];
            BattleBackgroundId = ModelsHelper.ToInt64((string)param["battle_background_id"]);
            DisplayRankMin = ModelsHelper.ToInt64((string)param["display_rank_min"]);
            DisplayRankMax = ModelsHelper.ToInt64((string)param["display_rank_max"]);
            NeedQuestSceneId = (string)param["need_quest_scene_id"];
            NeedCharacterFormId = ModelsHelper.ToInt64((string)param["need_character_form_id"]);
            NeedCharacterFormLevel = ModelsHelper.ToInt64((string)param["need_character_form_level"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Assigned last, so if any earlier cast or conversion throws, the properties already
            // read hold new values while UpdateDate and its cached date still describe the
            // previous row.
            UpdateDate = (string)param["update_date"];
        }

    }
}
