/*
 * Stores one navi voice row as typed properties, read from a NaviVoice model or from a dictionary
 * of strings keyed by column name. Timing, NaviId and DeleteFlg are converted with
 * ModelsHelper.ToInt64, VoiceId and InsertDate are copied as strings, and UpdateDate also caches a
 * DateTime.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedNaviVoice : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedNaviVoice()
        {
        }

        public ParsedNaviVoice(NaviVoice model)
        {
            Parse(model);
        }
        
        public ParsedNaviVoice(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "navi_voice";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // A model of another type throws InvalidCastException at this cast, before Parse
            // touches any property.
            Parse((NaviVoice)model);
        }

        public long Id { get; set; }
        public long Timing { get; set; }
        public long NaviId { get; set; }
        public string VoiceId { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // The conversion is skipped when the new string equals the stored one, including
                // null assigned to a fresh instance.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(NaviVoice model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Timing = ModelsHelper.ToInt64(model.Timing);
            NaviId = ModelsHelper.ToInt64(model.NaviId);
            // VoiceId stays a string, unlike NaviId and Timing, which pass through ToInt64.
            VoiceId = model.VoiceId;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// Keys follow the column names, for example "navi_id" and "voice_id"; UpdateDate is filled
        /// last.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Timing = ModelsHelper.ToInt64((string)param["timing"]);
            NaviId = ModelsHelper.ToInt64((string)param["navi_id"]);
            VoiceId = (string)param["voice_id"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
