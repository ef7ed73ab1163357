/*
 * Holds one login bonus group row as typed properties, filled either from a LoginBonusGroup model
 * or from a dictionary of string values keyed by snake_case column names. Both Parse overloads
 * assign every property, converting numeric columns to long through ModelsHelper.ToInt64 and
 * copying text and date columns as plain strings. Only UpdateDate also gets a DateTime, computed
 * once in its setter and cached for GetParsedUpdateDate. Code that holds the object as
 * IParsedMasterModel reaches the table name and the model-based Parse through explicit interface
 * members.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedLoginBonusGroup : IParsedMasterModel
    {
        /// <summary>
        /// Raw update date string and its cached conversion; the UpdateDate setter is the only
        /// place either field changes.
        /// </summary>
        private string updateDate_;
        private DateTime parsed_updateDate_;

        /// <summary>
        /// Leaves every long at 0, every string null and the cached date at default(DateTime),
        /// which is DateTime.MinValue, until Parse runs.
        /// </summary>
        public ParsedLoginBonusGroup()
        {
        }

        public ParsedLoginBonusGroup(LoginBonusGroup model)
        {
            Parse(model);
        }
        
        public ParsedLoginBonusGroup(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "login_bonus_group";} }

        /// <summary>
        /// A model of another type makes the cast throw InvalidCastException before any property
        /// changes; a null model passes the cast and then fails at the first member access in
        /// Parse.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((LoginBonusGroup)model);
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long Category { get; set; }
        public long MessageId { get; set; }
        public string GiftBoxCaption { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public long ComebackDay { get; set; }
        public string BeginnerDate { get; set; }
        public long EventId { get; set; }
        public long PremiumMemberId { get; set; }
        public long NextLoginBonusGroupId { get; set; }
        public long Priority { get; set; }
        public string EventUrl { get; set; }
        public string BannerImageId { get; set; }
        public long ResourceId { get; set; }
        public long WordsGroupNo { get; set; }
        public string NaviVoiceId { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            // The string comparison skips the conversion for an unchanged value: a first
            // assignment of null matches the initial null field, so the cached date stays
            // MinValue. The string is stored before ToDateTime runs, so if that call throws, the
            // new string sits beside the old cached date and assigning the same value again will
            // not retry.
            set {
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// StartDate, EndDate, BeginnerDate and InsertDate stay unparsed strings. UpdateDate is
        /// assigned last, so an exception from an earlier conversion leaves only the properties
        /// above it replaced.
        /// </summary>
        public void Parse(LoginBonusGroup model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Name = model.Name;
            Category = ModelsHelper.ToInt64(model.Category);
            MessageId = ModelsHelper.ToInt64(model.MessageId);
            GiftBoxCaption = model.GiftBoxCaption;
            StartDate = model.StartDate;
            EndDate = model.EndDate;
            ComebackDay = ModelsHelper.ToInt64(model.ComebackDay);
            BeginnerDate = model.BeginnerDate;
            EventId = ModelsHelper.ToInt64(model.EventId);
            PremiumMemberId = ModelsHelper.ToInt64(model.PremiumMemberId);
            NextLoginBonusGroupId = ModelsHelper.ToInt64(model.NextLoginBonusGroupId);
            Priority = ModelsHelper.ToInt64(model.Priority);
            EventUrl = model.EventUrl;
            BannerImageId = model.BannerImageId;
            ResourceId = ModelsHelper.ToInt64(model.ResourceId);
            WordsGroupNo = ModelsHelper.ToInt64(model.WordsGroupNo);
            NaviVoiceId = model.NaviVoiceId;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// Each entry is cast to string, so a value of any other type throws InvalidCastException
        /// at its line, with the properties before it already overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Name = (string)param["name"];
            Category = ModelsHelper.ToInt64((string)param["category"]);
            MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
            GiftBoxCaption = (string)param["gift_box_caption"];
            StartDate = (string)param["start_date"];
            EndDate = (string)param["end_date"];
            ComebackDay = ModelsHelper.ToInt64((string)param["comeback_day"]);
            BeginnerDate = (string)param["beginner_date"];
            EventId = ModelsHelper.ToInt64((string)param["event_id"]);
            PremiumMemberId = ModelsHelper.ToInt64((string)param["premium_member_id"]);
            NextLoginBonusGroupId = ModelsHelper.ToInt64((string)param["next_login_bonus_group_id"]);
            Priority = ModelsHelper.ToInt64((string)param["priority"]);
            EventUrl = (string)param["event_url"];
            BannerImageId = (string)param["banner_image_id"];
            ResourceId = ModelsHelper.ToInt64((string)param["resource_id"]);
            WordsGroupNo = ModelsHelper.ToInt64((string)param["words_group_no"]);
            NaviVoiceId = (string)param["navi_voice_id"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
