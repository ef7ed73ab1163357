/*
 * Holds one premium member daily bonus row, filled from a PremiumMemberDailyBonus model or from a
 * dictionary of string columns. PremiumMemberId, Type, ObjectId, Count, MessageId and DeleteFlg
 * are converted to long with ModelsHelper.ToInt64. GiftBoxCaption and the date columns are copied
 * as strings, and only UpdateDate also gets a cached DateTime, set in its setter and returned by
 * GetParsedUpdateDate.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedPremiumMemberDailyBonus : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedPremiumMemberDailyBonus()
        {
        }

        public ParsedPremiumMemberDailyBonus(PremiumMemberDailyBonus model)
        {
            Parse(model);
        }
        
        public ParsedPremiumMemberDailyBonus(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "premium_member_daily_bonus";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // A model of any other type fails this cast with InvalidCastException before any
            // property is assigned.
            Parse((PremiumMemberDailyBonus)model);
        }

        public long Id { get; set; }
        /// <summary>
        /// PremiumMemberId is only the converted number from the row; no premium member is looked
        /// up here.
        /// </summary>
        public long PremiumMemberId { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Count { get; set; }
        public string GiftBoxCaption { get; set; }
        public long MessageId { get; set; }
        /// <summary>
        /// StartDate and EndDate are kept as raw strings; unlike UpdateDate, no DateTime is derived
        /// for them.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // The conversion is skipped for an unchanged string, so a repeated Parse with the
                // same update date keeps the earlier cached DateTime.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// Returns the value cached by the setter without recomputing it.
        /// </summary>
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(PremiumMemberDailyBonus model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            PremiumMemberId = ModelsHelper.ToInt64(model.PremiumMemberId);
            Type = ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            Count = ModelsHelper.ToInt64(model.Count);
            GiftBoxCaption = model.GiftBoxCaption;
            MessageId = ModelsHelper.ToInt64(model.MessageId);
            StartDate = model.StartDate;
            EndDate = model.EndDate;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// Keys mirror the column names, such as "object_id" for ObjectId and "count" for Count.
        /// Each value must be a string or null, or its cast throws and leaves the earlier
        /// properties already replaced.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            PremiumMemberId = ModelsHelper.ToInt64((string)param["premium_member_id"]);
            Type = ModelsHelper.ToInt64((string)param["type"]);
            ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
            Count = ModelsHelper.ToInt64((string)param["count"]);
            GiftBoxCaption = (string)param["gift_box_caption"];
            MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
            StartDate = (string)param["start_date"];
            EndDate = (string)param["end_date"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
