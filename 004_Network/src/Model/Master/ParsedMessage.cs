/*
 * Turns one message row into typed properties, from either a Message model or a dictionary of
 * string columns keyed by name. Id, Category and DeleteFlg are converted to long through
 * ModelsHelper.ToInt64. The text fields are copied as they are, and UpdateDate keeps a DateTime
 * cached by its setter.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedMessage : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedMessage()
        {
        }

        public ParsedMessage(Message model)
        {
            Parse(model);
        }
        
        public ParsedMessage(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "message";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((Message)model);
        }

        public long Id { get; set; }
        public long Category { get; set; }
        public string Name { get; set; }
        public string MessageData { get; set; }
        public string Memo { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                // Equal strings skip the conversion, so the cached DateTime is recomputed only for
                // a new value.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(Message model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Category = ModelsHelper.ToInt64(model.Category);
            Name = model.Name;
            MessageData = model.MessageData;
            Memo = model.Memo;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Category = ModelsHelper.ToInt64((string)param["category"]);
            Name = (string)param["name"];
            // The dictionary key is "message" while the property is MessageData; renaming either
            // side means updating this line.
            MessageData = (string)param["message"];
            Memo = (string)param["memo"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
