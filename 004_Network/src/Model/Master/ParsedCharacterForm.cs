/*
 * Converts one character_form row into typed values, from a CharacterForm model or from a
 * dictionary keyed by snake_case column name. Most columns become long through
 * ModelsHelper.ToInt64. The text columns (name, caption, job name and the icon, model and voice
 * ids) are assigned without conversion. Both Parse overloads assign every property, ending with
 * UpdateDate, whose setter parses the date once and caches it for GetParsedUpdateDate. Generic
 * loading code drives the class through the explicit IParsedMasterModel members, reading the table
 * name and passing an untyped model.
 */
using System;
using System.Collections;
using ModelsUtil;
using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedCharacterForm : IParsedMasterModel
    {
        /// <summary>
        /// Leaves numeric properties at zero, text properties at null and the cached update date at
        /// default(DateTime) until Parse or a property assignment fills them.
        /// </summary>
        public ParsedCharacterForm()
        {
        }
        
        public ParsedCharacterForm(CharacterForm model)
        {
            Parse(model);
        }
        
        public ParsedCharacterForm(IDictionary param)
        {
            Parse(param);
        }

        /// <summary>
        /// Explicit implementation, so the table name is visible only through an IParsedMasterModel
        /// reference.
        /// </summary>
        string IParsedMasterModel.TableName {
            get {
                return "character_form";
            }
        }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Casting through object forbids user-defined conversions. A model that is not a
            // CharacterForm throws InvalidCastException.
            Parse((CharacterForm)(object)model);
        }

        public long Id { get; set; }
        public long BookNo { get; set; }
        public long GroupNo { get; set; }
        public long Category { get; set; }
        public long Type { get; set; }
        public long CharacterId { get; set; }
        /// <summary>
        /// Name and Caption hold the source strings directly, with no parsing or trimming.
        /// </summary>
        public string Name { get; set; }
        public string Caption { get; set; }
        public long Rarity { get; set; }
        public long Cost { get; set; }
        public long Gender { get; set; }
        public long JobId { get; set; }
        public string JobName { get; set; }
        public long AttributeId { get; set; }
        /// <summary>
        /// Each base stat from Hp to Speed has a Max counterpart. The two are read independently
        /// from separate columns, such as hp and max_hp.
        /// </summary>
        public long Hp { get; set; }
        public long MaxHp { get; set; }
        public long Atk { get; set; }
        public long MaxAtk { get; set; }
        public long Def { get; set; }
        public long MaxDef { get; set; }
        public long Mdef { get; set; }
        public long MaxMdef { get; set; }
        public long Speed { get; set; }
        public long MaxSpeed { get; set; }
        public long CharacterExpGroupNo { get; set; }
        public long MaxLevel { get; set; }
        public long MaxFriendlyLevel { get; set; }
        public long MaxLimitBreakCount { get; set; }
        public long LevelUpCountPerLimitBreak { get; set; }
        public long ActiveTime { get; set; }
        public long HitCount { get; set; }
        public long SellPrice { get; set; }
        public long Piece { get; set; }
        public long ComposeExp { get; set; }
        /// <summary>
        /// Stored as a long like DeleteFlg, not a bool, so whatever number the column holds is kept
        /// as read.
        /// </summary>
        public long HideBookFlg { get; set; }
        /// <summary>
        /// These three ids are kept as strings, unlike the numeric id columns above and below.
        /// </summary>
        public string IconImageId { get; set; }
        public string ModelId { get; set; }
        public string VoiceId { get; set; }
        public long WeaponType { get; set; }
        public long DefaultWeaponId { get; set; }
        public long AttackType { get; set; }
        public long RangeType { get; set; }
        public long DeleteFlg { get; set; }
        
        public string InsertDate { get; set; }
        
        private string updateDate_;
        
        private DateTime parsed_updateDate_;
        
        public string UpdateDate {
            get {
                return updateDate_;
            }
            set {
                // Reparses only on a changed string. Assigning null when nothing has been stored
                // yet changes nothing, so the cached date stays default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }
        
        /// <summary>
        /// Returns the cached result from the setter, so repeated calls never run
        /// ModelsHelper.ToDateTime again.
        /// </summary>
        public DateTime GetParsedUpdateDate() {
            return parsed_updateDate_;
        }
        
        /// <summary>
        /// Assigns all forty-five properties, so an existing instance can be reused for another row
        /// without stale values remaining.
        /// </summary>
        public void Parse(CharacterForm model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            BookNo = ModelsHelper.ToInt64(model.BookNo);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            Category = ModelsHelper.ToInt64(model.Category);
            Type = ModelsHelper.ToInt64(model.Type);
            CharacterId = ModelsHelper.ToInt64(model.CharacterId);
            // Text columns are assigned as they are, without going through ModelsHelper.
            Name = model.Name;
            Caption = model.Caption;
            Rarity = ModelsHelper.ToInt64(model.Rarity);
            Cost = ModelsHelper.ToInt64(model.Cost);
            Gender = ModelsHelper.ToInt64(model.Gender);
            JobId = ModelsHelper.ToInt64(model.JobId);
            JobName = model.JobName;
            AttributeId = ModelsHelper.ToInt64(model.AttributeId);
            Hp = ModelsHelper.ToInt64(model.Hp);
            MaxHp = ModelsHelper.ToInt64(model.MaxHp);
            Atk = ModelsHelper.ToInt64(model.Atk);
            MaxAtk = ModelsHelper.ToInt64(model.MaxAtk);
            Def = ModelsHelper.ToInt64(model.Def);
            MaxDef = ModelsHelper.ToInt64(model.MaxDef);
            Mdef = ModelsHelper.ToInt64(model.Mdef);
            MaxMdef = ModelsHelper.ToInt64(model.MaxMdef);
            Speed = ModelsHelper.ToInt64(model.Speed);
            MaxSpeed = ModelsHelper.ToInt64(model.MaxSpeed);
            CharacterExpGroupNo = ModelsHelper.ToInt64(model.CharacterExpGroupNo);
            MaxLevel = ModelsHelper.ToInt64(model.MaxLevel);
            MaxFriendlyLevel = ModelsHelper.ToInt64(model.MaxFriendlyLevel);
            MaxLimitBreakCount = ModelsHelper.ToInt64(model.MaxLimitBreakCount);
            LevelUpCountPerLimitBreak = ModelsHelper.ToInt64(model.LevelUpCountPerLimitBreak);
            ActiveTime = ModelsHelper.ToInt64(model.ActiveTime);
            HitCount = ModelsHelper.ToInt64(model.HitCount);
            SellPrice = ModelsHelper.ToInt64(model.SellPrice);
            Piece = ModelsHelper.ToInt64(model.Piece);
            ComposeExp = ModelsHelper.ToInt64(model.ComposeExp);
            HideBookFlg = ModelsHelper.ToInt64(model.HideBookFlg);
            IconImageId = model.IconImageId;
            ModelId = model.ModelId;
            VoiceId = model.VoiceId;
            WeaponType = ModelsHelper.ToInt64(model.WeaponType);
            DefaultWeaponId = ModelsHelper.ToInt64(model.DefaultWeaponId);
            AttackType = ModelsHelper.ToInt64(model.AttackType);
            RangeType = ModelsHelper.ToInt64(model.RangeType);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Reads the same forty-five columns as the model overload, each under its snake_case key;
        /// the keys must match the table's column names exactly.
        /// </summary>
        public void Parse(IDictionary param)
        {
            // The (System.Object) key cast selects the object-keyed indexer of IDictionary, and
            // each value is cast to string before conversion, so a non-string value throws
            // InvalidCastException.
            Id = ModelsHelper.ToInt64((string)param[(System.Object)"id"]);
            BookNo = ModelsHelper.ToInt64((string)param[(System.Object)"book_no"]);
            GroupNo = ModelsHelper.ToInt64((string)param[(System.Object)"group_no"]);
            Category = ModelsHelper.ToInt64((string)param[(System.Object)"category"]);
            Type = ModelsHelper.ToInt64((string)param[(System.Object)"type"]);
            CharacterId = ModelsHelper.ToInt64((string)param[(System.Object)"character_id"]);
            // A null entry passes the string cast, so Name stays null when the column holds null.
            Name = (string)param[(System.Object)"name"];
            Caption = (string)param[(System.Object)"caption"];
            Rarity = ModelsHelper.ToInt64((string)param[(System.Object)"rarity"]);
            Cost = ModelsHelper.ToInt64((string)param[(System.Object)"cost"]);
            Gender = ModelsHelper.ToInt64((string)param[(System.Object)"gender"]);
            JobId = ModelsHelper.ToInt64((string)param[(System.Object)"job_id"]);
            JobName = (string)param[(System.Object)"job_name"];
            AttributeId = ModelsHelper.ToInt64((string)param[(System.Object)"attribute_id"]);
            Hp = ModelsHelper.ToInt64((string)param[(System.Object)"hp"]);
            MaxHp = ModelsHelper.ToInt64((string)param[(System.Object)"max_hp"]);
            Atk = ModelsHelper.ToInt64((string)param[(System.Object)"atk"]);
            MaxAtk = ModelsHelper.ToInt64((string)param[(System.Object)"max_atk"]);
            Def = ModelsHelper.ToInt64((string)param[(System.Object)"def"]);
            MaxDef = ModelsHelper.ToInt64((string)param[(System.Object)"max_def"]);
            Mdef = ModelsHelper.ToInt64((string)param[(System.Object)"mdef"]);
            MaxMdef = ModelsHelper.ToInt64((string)param[(System.Object)"max_mdef"]);
            Speed = ModelsHelper.ToInt64((string)param[(System.Object)"speed"]);
            MaxSpeed = ModelsHelper.ToInt64((string)param[(System.Object)"max_speed"]);
            CharacterExpGroupNo = ModelsHelper.ToInt64((string)param[(System.Object)"character_exp_group_no"]);
            MaxLevel = ModelsHelper.ToInt64((string)param[(System.Object)"max_level"]);
            MaxFriendlyLevel = ModelsHelper.ToInt64((string)param[(System.Object)"max_friendly_level"]);
            MaxLimitBreakCount = ModelsHelper.ToInt64((string)param[(System.Object)"max_limit_break_count"]);
            LevelUpCountPerLimitBreak = ModelsHelper.ToInt64((string)param[(System.Object)"level_up_count_per_limit_break"]);
            ActiveTime = ModelsHelper.ToInt64((string)param[(System.Object)"active_time"]);
            HitCount = ModelsHelper.ToInt64((string)param[(System.Object)"hit_count"]);
            SellPrice = ModelsHelper.ToInt64((string)param[(System.Object)"sell_price"]);
            Piece = ModelsHelper.ToInt64((string)param[(System.Object)"piece"]);
            ComposeExp = ModelsHelper.ToInt64((string)param[(System.Object)"compose_exp"]);
            HideBookFlg = ModelsHelper.ToInt64((string)param[(System.Object)"hide_book_flg"]);
            // The id columns here stay strings, so values such as leading zeros are kept as given.
            IconImageId = (string)param[(System.Object)"icon_image_id"];
            ModelId = (string)param[(System.Object)"model_id"];
            VoiceId = (string)param[(System.Object)"voice_id"];
            WeaponType = ModelsHelper.ToInt64((string)param[(System.Object)"weapon_type"]);
            DefaultWeaponId = ModelsHelper.ToInt64((string)param[(System.Object)"default_weapon_id"]);
            AttackType = ModelsHelper.ToInt64((string)param[(System.Object)"attack_type"]);
            RangeType = ModelsHelper.ToInt64((string)param[(System.Object)"range_type"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param[(System.Object)"delete_flg"]);
            InsertDate = (string)param[(System.Object)"insert_date"];
            // Assigned last, like in the model overload, and goes through the caching setter
            // instead of a plain field.
            UpdateDate = (string)param[(System.Object)"update_date"];
        }
    }
}
