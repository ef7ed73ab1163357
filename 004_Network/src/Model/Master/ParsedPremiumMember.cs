/*
 * Holds one premium member row as typed properties, taken from a PremiumMember model or from a
 * dictionary of string columns. Name, Caption and InsertDate are copied as strings. The rates,
 * recovery counts and DeleteFlg are converted to long with ModelsHelper.ToInt64, and UpdateDate
 * alone keeps a cached DateTime beside its string.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedPremiumMember : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        /// <summary>
        /// With no Parse call, every numeric property is 0, the strings are null and
        /// GetParsedUpdateDate returns DateTime.MinValue.
        /// </summary>
        public ParsedPremiumMember()
        {
        }

        public ParsedPremiumMember(PremiumMember model)
        {
            Parse(model);
        }
        
        public ParsedPremiumMember(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "premium_member";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((PremiumMember)model);
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// ExpUpRate and GoldUpRate are whole longs as converted; no scaling or range check is
        /// applied here.
        /// </summary>
        public long ExpUpRate { get; set; }
        public long GoldUpRate { get; set; }
        public long WpFreeRecoverCount { get; set; }
        public long DpFreeRecoverCount { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // The string is stored first and the DateTime follows; repeating an already stored
                // value never calls ToDateTime again.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Properties are overwritten in order, ending with UpdateDate, so reusing an instance
        /// replaces every value from the new model.
        /// </summary>
        public void Parse(PremiumMember model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Name = model.Name;
            Caption = model.Caption;
            ExpUpRate = ModelsHelper.ToInt64(model.ExpUpRate);
            GoldUpRate = ModelsHelper.ToInt64(model.GoldUpRate);
            WpFreeRecoverCount = ModelsHelper.ToInt64(model.WpFreeRecoverCount);
            DpFreeRecoverCount = ModelsHelper.ToInt64(model.DpFreeRecoverCount);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// "wp_free_recover_count" and "dp_free_recover_count" feed the two recovery counts; a
        /// value that is not a string throws at its cast.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            ExpUpRate = ModelsHelper.ToInt64((string)param["exp_up_rate"]);
            GoldUpRate = ModelsHelper.ToInt64((string)param["gold_up_rate"]);
            WpFreeRecoverCount = ModelsHelper.ToInt64((string)param["wp_free_recover_count"]);
            DpFreeRecoverCount = ModelsHelper.ToInt64((string)param["dp_free_recover_count"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
