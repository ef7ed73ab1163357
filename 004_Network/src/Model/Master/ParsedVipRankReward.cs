/*
 * Turns one vip_rank_reward master row into typed values. Rank, type, object id, message id, count
 * and flag become long through ModelsHelper.ToInt64. GiftBoxCaption and the dates are copied as
 * strings. Input is either a VipRankReward model or an IDictionary keyed by column name. Assigning
 * UpdateDate also caches its DateTime for GetParsedUpdateDate. Generic master code uses the
 * explicit IParsedMasterModel members to read the table name and to parse from an IModel.
 */
using System;
using System.Collections;
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    ///	<summary>
    ///		VIPランク報酬
    ///	</summary>
    public class ParsedVipRankReward : IParsedMasterModel
    {

        /// <summary>
        /// Null at start so the setter's change check lets the first real date through to
        /// ToDateTime.
        /// </summary>
        private string updateDate_ = null;
        /// <summary>
        /// DateTime cache kept in step with updateDate_ by the setter; default(DateTime) until a
        /// non-null date arrives.
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public ParsedVipRankReward() : base() { }

        public ParsedVipRankReward(VipRankReward model) : this()
        {
            Parse(model);
        }

        public ParsedVipRankReward(IDictionary param) : this()
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName { get { return TableName; } }
        private const string TableName = "vip_rank_reward";

        /// <summary>
        /// The cast requires a VipRankReward; any other IModel throws InvalidCastException.
        /// </summary>
        void IParsedMasterModel.Parse(IModel model)
        {
            Parse((VipRankReward)model);
        }

        public long Id
        {
            get;
            set;
        }
        public long VipRank
        {
            get;
            set;
        }
        public long Type
        {
            get;
            set;
        }
        public long ObjectId
        {
            get;
            set;
        }
        public string GiftBoxCaption
        {
            get;
            set;
        }
        public long MessageId
        {
            get;
            set;
        }
        public long Count
        {
            get;
            set;
        }
        public long DeleteFlg
        {
            get;
            set;
        }
        public string InsertDate
        {
            get;
            set;
        }
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Skips ToDateTime when the same text is assigned again, so the cached DateTime
                // only changes with the string.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// UpdateDateのケーシングしたやつのゲッター
        /// </summary>
        public DateTime GetParsedUpdateDate()
        {
            // Returns the cached value only; nothing is parsed here.
            return parsed_updateDate_;
        }

        /// <summary>
        /// GiftBoxCaption is the only non-date column copied without conversion; all other numeric
        /// columns go through ToInt64.
        /// </summary>
        public void Parse(VipRankReward model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            VipRank = ModelsHelper.ToInt64(model.VipRank);
            Type = ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            GiftBoxCaption = model.GiftBoxCaption;
            MessageId = ModelsHelper.ToInt64(model.MessageId);
            Count = ModelsHelper.ToInt64(model.Count);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Every entry is cast to string, so non-string values throw InvalidCastException. Null
        /// entries stay null through the cast, and gift_box_caption is stored as it is.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            VipRank = ModelsHelper.ToInt64((string)param["vip_rank"]);
            Type = ModelsHelper.ToInt64((string)param["type"]);
            ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
            GiftBoxCaption = (string)param["gift_box_caption"];
            MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
            Count = ModelsHelper.ToInt64((string)param["count"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
