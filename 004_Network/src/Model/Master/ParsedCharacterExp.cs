using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterExp : IParsedMasterModel
    {
        public ParsedCharacterExp()
        {
        }
        
        public ParsedCharacterExp(CharacterExp model)
        {
            Parse(model);
        }
        
        public ParsedCharacterExp(IDictionary param)
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName {
            get {
                return "character_exp";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // The double cast via object rules out user-defined conversions. Any argument that is
            // not a CharacterExp throws InvalidCastException.
            Parse((CharacterExp)(object)model);
        }

        public long Id { get; set; }
        public long GroupNo { get; set; }
        public long Level { get; set; }
        public long Exp { get; set; }
        public long TotalExp { get; set; }
        /// <summary>
        /// Unlike the long columns above, the stat values from here down to Speed are parsed as
        /// double, so fractional values in the source survive.
        /// </summary>
        public double Hp { get; set; }
        public double Atk { get; set; }
        public double Def { get; set; }
        public double Mdef { get; set; }
        public double Speed { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // Only a changed string triggers ModelsHelper.ToDateTime, so the cached DateTime
                // always matches the last distinct value assigned.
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
        
        public void Parse(CharacterExp model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            Level = ModelsHelper.ToInt64(model.Level);
            Exp = ModelsHelper.ToInt64(model.Exp);
            TotalExp = ModelsHelper.ToInt64(model.TotalExp);
            Hp = ModelsHelper.ToDouble(model.Hp);
            Atk = ModelsHelper.ToDouble(model.Atk);
            Def = ModelsHelper.ToDouble(model.Def);
            Mdef = ModelsHelper.ToDouble(model.Mdef);
            Speed = ModelsHelper.ToDouble(model.Speed);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        public void Parse(IDictionary param)
        {
            // Dictionary values are cast to string before conversion, so a boxed number stored
            // under any key throws InvalidCastException.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            GroupNo = ModelsHelper.ToInt64((string)param[(System.Object)"group_no"]);
            Level = ModelsHelper.ToInt64((string)param[(System.Object)"level"]);
            Exp = ModelsHelper.ToInt64((string)param[(System.Object)"exp"]);
            TotalExp = ModelsHelper.ToInt64((string)param[(System.Object)"total_exp"]);
            Hp = ModelsHelper.ToDouble((string)param[(System.Object)"hp"]);
            Atk = ModelsHelper.ToDouble((string)param[(System.Object)"atk"]);
            Def = ModelsHelper.ToDouble((string)param[(System.Object)"def"]);
            Mdef = ModelsHelper.ToDouble((string)param[(System.Object)"mdef"]);
            Speed = ModelsHelper.ToDouble((string)param[(System.Object)"speed"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
