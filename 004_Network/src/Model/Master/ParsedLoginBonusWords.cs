/*
 * Converts one login bonus words row into typed properties, either from a LoginBonusWords model or
 * from a dictionary of strings keyed by column name. Id, GroupNo, WordsType and DeleteFlg become
 * long through ModelsHelper.ToInt64, Words and InsertDate stay strings, and UpdateDate is cached
 * as a DateTime when set.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedLoginBonusWords : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedLoginBonusWords()
        {
        }

        public ParsedLoginBonusWords(LoginBonusWords model)
        {
            Parse(model);
        }
        
        public ParsedLoginBonusWords(IDictionary param)
        {
            Parse(param);
        }
        /// <summary>
        /// A fixed name reached only through the interface; it does not depend on any row value.
        /// </summary>
        string IParsedMasterModel.TableName { get {return "login_bonus_words";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((LoginBonusWords)model);
        }

        public long Id { get; set; }
        public long GroupNo { get; set; }
        public string Words { get; set; }
        public long WordsType { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // The conversion runs only when the string actually changes, so
                // GetParsedUpdateDate returns whatever was computed at the last differing
                // assignment.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(LoginBonusWords model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            Words = model.Words;
            WordsType = ModelsHelper.ToInt64(model.WordsType);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// Keys are the snake_case forms of the properties; for example "group_no" feeds GroupNo.
        /// Every value must be a string or null for its cast to succeed.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            GroupNo = ModelsHelper.ToInt64((string)param["group_no"]);
            Words = (string)param["words"];
            WordsType = ModelsHelper.ToInt64((string)param["words_type"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
