/*
 * Holds one character_evolution row as typed values, filled from a CharacterEvolution model or
 * from a dictionary keyed by column name. Numeric columns go through ModelsHelper.ToInt64 in both
 * paths. InsertDate is kept as text, while UpdateDate is also parsed into a cached DateTime by its
 * setter. The explicit IParsedMasterModel members let generic loaders get the table name and pass
 * in a model without referring to this class directly.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterEvolution : IParsedMasterModel
    {
        public ParsedCharacterEvolution()
        {
        }
        
        public ParsedCharacterEvolution(CharacterEvolution model)
        {
            Parse(model);
        }
        
        public ParsedCharacterEvolution(IDictionary param)
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName {
            get {
                return "character_evolution";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Going through object means a model of the wrong concrete type throws
            // InvalidCastException instead of being converted.
            Parse((CharacterEvolution)(object)model);
        }

        public long Id { get; set; }
        public long CharacterFormId { get; set; }
        public long AfterCharacterFormId { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Count { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // The check skips reparsing when the same string is assigned again, for example
                // when Parse runs twice on equal data.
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
        
        /// <summary>
        /// Overwrites every property of this instance, so calling it again on an existing object
        /// replaces the earlier row entirely.
        /// </summary>
        public void Parse(CharacterEvolution model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            CharacterFormId = ModelsHelper.ToInt64(model.CharacterFormId);
            AfterCharacterFormId = ModelsHelper.ToInt64(model.AfterCharacterFormId);
            Type = ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            Count = ModelsHelper.ToInt64(model.Count);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Each dictionary value is cast to string first, so the dictionary must hold text for
            // every column, numeric ones included.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            CharacterFormId = ModelsHelper.ToInt64((string)param[(System.Object)"character_form_id"]);
            AfterCharacterFormId = ModelsHelper.ToInt64((string)param[(System.Object)"after_character_form_id"]);
            Type = ModelsHelper.ToInt64((string)param[(System.Object)"type"]);
            ObjectId = ModelsHelper.ToInt64((string)param[(System.Object)"object_id"]);
            Count = ModelsHelper.ToInt64((string)param[(System.Object)"count"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
