/*
 * Turns one character_friendly_quest row into typed values, from a CharacterFriendlyQuest model or
 * from a dictionary keyed by column name. Both Parse overloads assign every property, converting
 * numeric columns with ModelsHelper.ToInt64. The last step assigns UpdateDate, whose setter caches
 * a parsed DateTime. The explicit IParsedMasterModel members let loading code work with this class
 * through the table name and an untyped model.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterFriendlyQuest : IParsedMasterModel
    {
        public ParsedCharacterFriendlyQuest()
        {
        }
        
        public ParsedCharacterFriendlyQuest(CharacterFriendlyQuest model)
        {
            Parse(model);
        }
        
        public ParsedCharacterFriendlyQuest(IDictionary param)
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName {
            get {
                return "character_friendly_quest";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Casting via object permits no user-defined conversion, so a model of another type
            // throws InvalidCastException.
            Parse((CharacterFriendlyQuest)(object)model);
        }

        public long Id { get; set; }
        public long CharacterId { get; set; }
        public long QuestId { get; set; }
        public long FriendlyLevel { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // Compares by string value, so only a different date string is parsed and cached
                // again.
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
        /// Replaces all properties from the model, so parsing into an existing instance leaves
        /// nothing from the previous row.
        /// </summary>
        public void Parse(CharacterFriendlyQuest model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            CharacterId = ModelsHelper.ToInt64(model.CharacterId);
            QuestId = ModelsHelper.ToInt64(model.QuestId);
            FriendlyLevel = ModelsHelper.ToInt64(model.FriendlyLevel);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Keys are the table's snake_case column names. A non-string value under any of them
            // fails the string cast with InvalidCastException.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            CharacterId = ModelsHelper.ToInt64((string)param[(System.Object)"character_id"]);
            QuestId = ModelsHelper.ToInt64((string)param[(System.Object)"quest_id"]);
            FriendlyLevel = ModelsHelper.ToInt64((string)param[(System.Object)"friendly_level"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
