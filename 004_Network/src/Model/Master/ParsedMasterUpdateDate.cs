/*
 * Maps one row of the master_update_date table into typed properties, taken from a
 * MasterUpdateDate model or from a dictionary of string columns. Numeric columns go through
 * ModelsHelper.ToInt64. LastUpdateDate and LastDeleteDate stay raw strings, and only UpdateDate
 * gains a cached DateTime.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedMasterUpdateDate : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedMasterUpdateDate()
        {
        }

        public ParsedMasterUpdateDate(MasterUpdateDate model)
        {
            Parse(model);
        }
        
        public ParsedMasterUpdateDate(IDictionary param)
        {
            Parse(param);
        }
        /// <summary>
        /// An explicit member: callers typed as IParsedMasterModel always get "master_update_date",
        /// while callers typed as ParsedMasterUpdateDate see the public TableName property, which
        /// holds the row's own table_name column.
        /// </summary>
        string IParsedMasterModel.TableName { get {return "master_update_date";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((MasterUpdateDate)model);
        }

        public long Id { get; set; }
        public string TableName { get; set; }
        public long Identifier { get; set; }
        public string LastUpdateDate { get; set; }
        public string LastDeleteDate { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // != on strings compares content, so assigning the same text again skips
                // ToDateTime and keeps the existing cached value.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(MasterUpdateDate model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            // The model exposes this column as TableNameData; the value lands in the public
            // TableName property and never changes the interface's fixed name.
            TableName = model.TableNameData;
            Identifier = ModelsHelper.ToInt64(model.Identifier);
            LastUpdateDate = model.LastUpdateDate;
            LastDeleteDate = model.LastDeleteDate;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            // The same column arrives here under the key "table_name", so both Parse overloads
            // fill TableName from one source column.
            TableName = (string)param["table_name"];
            Identifier = ModelsHelper.ToInt64((string)param["identifier"]);
            LastUpdateDate = (string)param["last_update_date"];
            LastDeleteDate = (string)param["last_delete_date"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
