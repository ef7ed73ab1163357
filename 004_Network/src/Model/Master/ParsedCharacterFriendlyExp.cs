/*
 * Holds one character_friendly_exp row as typed values, read from a CharacterFriendlyExp model or
 * from a column-keyed dictionary. Every numeric column passes through ModelsHelper.ToInt64.
 * InsertDate stays text, while the UpdateDate setter also stores a parsed DateTime for
 * GetParsedUpdateDate. Generic loaders use the explicit IParsedMasterModel members to get the
 * table name and to pass in an untyped model.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterFriendlyExp : IParsedMasterModel
    {
        public ParsedCharacterFriendlyExp()
        {
        }
        
        public ParsedCharacterFriendlyExp(CharacterFriendlyExp model)
        {
            Parse(model);
        }
        
        public ParsedCharacterFriendlyExp(IDictionary param)
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName {
            get {
                return "character_friendly_exp";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // The cast goes through object, so only an actual CharacterFriendlyExp is accepted.
            // Any other type throws InvalidCastException.
            Parse((CharacterFriendlyExp)(object)model);
        }

        public long Id { get; set; }
        public long GroupNo { get; set; }
        public long Level { get; set; }
        public long Exp { get; set; }
        public long TotalExp { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // Skips ModelsHelper.ToDateTime when the same string is assigned again, so
                // reparsing an identical row costs no date conversion.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }
        
        /// <summary>
        /// Returns the value cached at the last changed assignment of UpdateDate, or
        /// default(DateTime) if none has happened.
        /// </summary>
        public DateTime GetParsedUpdateDate() {
            return parsed_updateDate_;
        }
        
        public void Parse(CharacterFriendlyExp model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            Level = ModelsHelper.ToInt64(model.Level);
            Exp = ModelsHelper.ToInt64(model.Exp);
            TotalExp = ModelsHelper.ToInt64(model.TotalExp);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Values must already be strings, since each is cast before conversion. A boxed long
            // under any key throws InvalidCastException.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            GroupNo = ModelsHelper.ToInt64((string)param[(System.Object)"group_no"]);
            Level = ModelsHelper.ToInt64((string)param[(System.Object)"level"]);
            Exp = ModelsHelper.ToInt64((string)param[(System.Object)"exp"]);
            TotalExp = ModelsHelper.ToInt64((string)param[(System.Object)"total_exp"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
