/*
 * Holds one row of the quest_wave table, tied to its scene by QuestSceneId, from a QuestWave model
 * or a dictionary keyed by column name. Only the id, scene link, BossFlg and DeleteFlg columns
 * become longs; the text and reference columns are copied as strings.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedQuestWave : IParsedMasterModel
    {
        public ParsedQuestWave() : base(){}
        public ParsedQuestWave(QuestWave model) : this() { Parse(model); }
        public ParsedQuestWave(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "quest_wave"; } }
        /// <summary>
        /// Casts to QuestWave first, so another model type throws InvalidCastException before any
        /// property is written.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((QuestWave)model); }

        public long Id {get; set;}
        public long QuestSceneId {get; set;}
        public string Name {get; set;}
        public string Story {get; set;}
        public long BossFlg {get; set;}
        /// <summary>
        /// DirectionId and BgmId stay strings, unlike the long-typed id columns, so their values
        /// pass through with no numeric conversion.
        /// </summary>
        public string DirectionId {get; set;}
        public string BgmId {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Parses only on a changed value, and a first assignment of null leaves the cached date at
        /// default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(QuestWave model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            QuestSceneId = ModelsHelper.ToInt64(model.QuestSceneId);
            Name = model.Name;
            Story = model.Story;
            BossFlg = ModelsHelper.ToInt64(model.BossFlg);
            DirectionId = model.DirectionId;
            BgmId = model.BgmId;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each entry is cast with (string), so a non-string value throws InvalidCastException; a
        /// null value for a text column is stored as null.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            QuestSceneId = ModelsHelper.ToInt64((string)param["quest_scene_id"]);
            Name = (string)param["name"];
            Story = (string)param["story"];
            BossFlg = ModelsHelper.ToInt64((string)param["boss_flg"]);
            DirectionId = (string)param["direction_id"];
            BgmId = (string)param["bgm_id"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

    }
}
