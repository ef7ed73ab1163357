/*
 * Turns one row of the character_crosstalk master table into typed values, from either a
 * CharacterCrosstalk model or a dictionary keyed by column name. Both Parse overloads assign every
 * property and end by passing the update_date string to the UpdateDate setter, which caches a
 * DateTime for GetParsedUpdateDate. Generic loading code uses the explicit IParsedMasterModel
 * members to get the table name and hand over an untyped model.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterCrosstalk : IParsedMasterModel
    {
        public ParsedCharacterCrosstalk()
        {
        }
        
        public ParsedCharacterCrosstalk(CharacterCrosstalk model)
        {
            Parse(model);
        }
        
        public ParsedCharacterCrosstalk(IDictionary param)
        {
            Parse(param);
        }

        /// <summary>
        /// Implemented explicitly, so this name can only be read through an IParsedMasterModel
        /// reference.
        /// </summary>
        string IParsedMasterModel.TableName {
            get {
                return "character_crosstalk";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // The cast goes through object, so no user-defined conversion can apply. A model that
            // is not a CharacterCrosstalk throws InvalidCastException.
            Parse((CharacterCrosstalk)(object)model);
        }

        public long Id { get; set; }
        public long GroupNo { get; set; }
        public long ConditionId { get; set; }
        public string MessageId { get; set; }
        public long Priority { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // Reparses only when the string changes, so assigning the same value again skips
                // ModelsHelper.ToDateTime. Assigning null first leaves the cached date at
                // default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }
        
        public DateTime GetParsedUpdateDate() {
            return parsed_updateDate_;
        }
        
        public void Parse(CharacterCrosstalk model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            ConditionId = ModelsHelper.ToInt64(model.ConditionId);
            MessageId = model.MessageId;
            Priority = ModelsHelper.ToInt64(model.Priority);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Each entry is cast to string before conversion, so a value stored as another type,
            // such as a boxed number, throws InvalidCastException.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            GroupNo = ModelsHelper.ToInt64((string)param[(System.Object)"group_no"]);
            ConditionId = ModelsHelper.ToInt64((string)param[(System.Object)"condition_id"]);
            MessageId = (string)param[(System.Object)"message_id"];
            Priority = ModelsHelper.ToInt64((string)param[(System.Object)"priority"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
