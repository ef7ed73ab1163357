/*
 * Builds a typed row of the character_crosstalk_condition table from a CharacterCrosstalkCondition
 * model or from a column-keyed dictionary. Both Parse overloads assign every property, and the
 * UpdateDate setter parses the date string once into a cached DateTime. Loaders that know the
 * class only as IParsedMasterModel reach the table name and the model-based Parse through the
 * explicit members.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterCrosstalkCondition : IParsedMasterModel
    {
        public ParsedCharacterCrosstalkCondition()
        {
        }
        
        public ParsedCharacterCrosstalkCondition(CharacterCrosstalkCondition model)
        {
            Parse(model);
        }
        
        public ParsedCharacterCrosstalkCondition(IDictionary param)
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName {
            get {
                return "character_crosstalk_condition";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Casting through object allows only a reference or unboxing conversion. A model of
            // any other type throws InvalidCastException here.
            Parse((CharacterCrosstalkCondition)(object)model);
        }

        public long Id { get; set; }
        public long Timing { get; set; }
        public long TriggerCharacterId { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // The string comparison is by value, so an unchanged date string leaves the cached
                // DateTime as it is.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }
        
        /// <summary>
        /// Returns the value the setter cached, not a fresh parse. It stays default(DateTime) until
        /// a string different from the stored one has been assigned.
        /// </summary>
        public DateTime GetParsedUpdateDate() {
            return parsed_updateDate_;
        }
        
        public void Parse(CharacterCrosstalkCondition model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Timing = ModelsHelper.ToInt64(model.Timing);
            TriggerCharacterId = ModelsHelper.ToInt64(model.TriggerCharacterId);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Keys are the snake_case column names. Each value must be a string or null, because
            // any other type fails the string cast.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            Timing = ModelsHelper.ToInt64((string)param[(System.Object)"timing"]);
            TriggerCharacterId = ModelsHelper.ToInt64((string)param[(System.Object)"trigger_character_id"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
