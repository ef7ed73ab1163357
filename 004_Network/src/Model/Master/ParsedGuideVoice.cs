/*
 * Holds one guide_voice master row as typed values, filled from a GuideVoice model or an
 * IDictionary keyed by column name. The constructors and the IParsedMasterModel.Parse entry only
 * forward to the two Parse overloads, which assign every property in the same order. PlayScene,
 * Timing, Weight and the flag pass through ModelsHelper.ToInt64, while VoiceId and the dates stay
 * strings. The UpdateDate setter keeps a parsed DateTime alongside the string.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGuideVoice : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "guide_voice"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GuideVoice)model); }
        #endregion

        /// <summary>
        /// Leaves all properties at their defaults, zero or null, for callers that fill the object
        /// later through Parse.
        /// </summary>
        public ParsedGuideVoice()
        { }

        public ParsedGuideVoice(GuideVoice model)
        {
            Parse(model);
        }

        public ParsedGuideVoice(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long PlayScene { get; set; }
        public long Timing { get; set; }
        public long Weight { get; set; }
        public string VoiceId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// The inequality check means ToDateTime runs once per distinct value. Reassigning the same
        /// string, as a repeated Parse of an unchanged row does, leaves the cached DateTime
        /// untouched.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(GuideVoice model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.PlayScene = ModelsHelper.ToInt64(model.PlayScene);
            this.Timing = ModelsHelper.ToInt64(model.Timing);
            this.Weight = ModelsHelper.ToInt64(model.Weight);
            this.VoiceId = model.VoiceId;
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Every value is cast to string, so a non-string entry throws partway through, with the
        /// earlier properties already replaced.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.PlayScene = ModelsUtil.ModelsHelper.ToInt64((string)param["play_scene"]);
            this.Timing = ModelsUtil.ModelsHelper.ToInt64((string)param["timing"]);
            this.Weight = ModelsUtil.ModelsHelper.ToInt64((string)param["weight"]);
            this.VoiceId = (string)param["voice_id"];
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
