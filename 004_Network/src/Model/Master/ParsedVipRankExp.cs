/*
 * Turns one vip_rank_exp master row into typed values: rank, experience, total experience, bonus
 * rate and flag become long through ModelsHelper.ToInt64. The row can come from a VipRankExp model
 * or from an IDictionary keyed by column name. Dates are kept as strings, and the UpdateDate
 * setter also caches a DateTime for GetParsedUpdateDate. The explicit IParsedMasterModel members
 * let generic master code get the table name and parse from an IModel.
 */
using System;
using System.Collections;
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    ///	<summary>
    ///		VIPランクに応じた経験値
    ///	</summary>
    public class ParsedVipRankExp : IParsedMasterModel
    {

        /// <summary>
        /// Null at start, so the first non-null UpdateDate always triggers ToDateTime.
        /// </summary>
        private string updateDate_ = null;
        /// <summary>
        /// Holds the DateTime parsed from updateDate_; it stays default(DateTime) while no non-null
        /// date has been set.
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public ParsedVipRankExp() : base() { }

        public ParsedVipRankExp(VipRankExp model) : this()
        {
            Parse(model);
        }

        public ParsedVipRankExp(IDictionary param) : this()
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName { get { return TableName; } }
        private const string TableName = "vip_rank_exp";

        /// <summary>
        /// Throws InvalidCastException if the IModel is not a VipRankExp.
        /// </summary>
        void IParsedMasterModel.Parse(IModel model)
        {
            Parse((VipRankExp)model);
        }

        public long Id
        {
            get;
            set;
        }
        public long Rank
        {
            get;
            set;
        }
        public long Exp
        {
            get;
            set;
        }
        public long TotalExp
        {
            get;
            set;
        }
        public long CurrencyBonusRate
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
                // Re-parses only when the text differs, so repeated Parse calls with an unchanged
                // date do no date work.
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
            // Reads the cache filled by the UpdateDate setter; it does no parsing of its own.
            return parsed_updateDate_;
        }

        public void Parse(VipRankExp model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Rank = ModelsHelper.ToInt64(model.Rank);
            Exp = ModelsHelper.ToInt64(model.Exp);
            TotalExp = ModelsHelper.ToInt64(model.TotalExp);
            CurrencyBonusRate = ModelsHelper.ToInt64(model.CurrencyBonusRate);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Keys must match the column names exactly; each value is cast to string first, so a
        /// non-string entry throws InvalidCastException.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Rank = ModelsHelper.ToInt64((string)param["rank"]);
            Exp = ModelsHelper.ToInt64((string)param["exp"]);
            TotalExp = ModelsHelper.ToInt64((string)param["total_exp"]);
            CurrencyBonusRate = ModelsHelper.ToInt64((string)param["currency_bonus_rate"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
