/*
 * Turns one guide_message master row into typed properties, from a GuideMessage model or an
 * IDictionary of column strings. Both constructors and the IParsedMasterModel entry delegate to
 * the matching Parse overload, so the two overloads hold all the mapping. DisplayScene, Priority,
 * VoicePlayTiming and the flag become longs through ModelsHelper.ToInt64. Words, VoiceId and the
 * dates stay strings, and UpdateDate is also cached as a DateTime.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGuideMessage : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "guide_message"; } }
        /// <summary>
        /// The cast to GuideMessage throws InvalidCastException for any other IModel. A null model
        /// passes the cast but throws NullReferenceException when Parse reads its Id.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GuideMessage)model); }
        #endregion

        public ParsedGuideMessage()
        { }

        public ParsedGuideMessage(GuideMessage model)
        {
            Parse(model);
        }

        public ParsedGuideMessage(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long DisplayScene { get; set; }
        public string Words { get; set; }
        public long Priority { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string VoiceId { get; set; }
        public long VoicePlayTiming { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// Recomputes the cached DateTime only when the incoming string differs from the stored
        /// one, so the cache tracks the latest distinct UpdateDate.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(GuideMessage model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.DisplayScene = ModelsHelper.ToInt64(model.DisplayScene);
            this.Words = model.Words;
            this.Priority = ModelsHelper.ToInt64(model.Priority);
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.VoiceId = model.VoiceId;
            this.VoicePlayTiming = ModelsHelper.ToInt64(model.VoicePlayTiming);
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// A value that is neither a string nor null throws at its cast, after the earlier
        /// properties are already overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.DisplayScene = ModelsUtil.ModelsHelper.ToInt64((string)param["display_scene"]);
            this.Words = (string)param["words"];
            this.Priority = ModelsUtil.ModelsHelper.ToInt64((string)param["priority"]);
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.VoiceId = (string)param["voice_id"];
            this.VoicePlayTiming = ModelsUtil.ModelsHelper.ToInt64((string)param["voice_play_timing"]);
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
