using ModelsUtil;

#pragma warning disable 0219

namespace Model.Master
{
    /// <summary>
    /// キャラクター好み設定ユーザー毎
    /// </summary>
    public class ParsedCharacterLiking : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_liking". Because this is an explicit interface member,
        /// it can be read only through an IParsedMasterModel reference, not through a
        /// ParsedCharacterLiking variable.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_liking"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public long CharacterId { get; set; }

        /// <summary>
        /// アイテムID
        /// </summary>
        public long ItemId { get; set; }

        /// <summary>
        /// アイテムカテゴリーID
        /// </summary>
        public long ItemCategoryId { get; set; }

        /// <summary>
        /// レート
        /// </summary>
        public double Rate { get; set; }

        /// <summary>
        /// 好みの種類(通常or好き)
        /// </summary>
        public long LikingType { get; set; }

        /// <summary>
        /// 発言(コンマ区切り)
        /// </summary>
        public string WordsList { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            // Returns the raw string exactly as last assigned; the converted form is kept
            // separately in parsed_updateDate_.
            get
            {
                return updateDate_;
            }
            // The setter is the only place in this class that writes either update-date field,
            // which keeps the string and the cached DateTime paired.
            set
            {
                // Skips ToDateTime when the same string is assigned again, so calling Parse twice
                // with an unchanged update date converts it only once. Assigning s1, then s1, then
                // s2 converts twice: once for s1 and once for s2. Assigning null to a fresh
                // instance also counts as equal, so the cache keeps its default value.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    // The string and its DateTime change together here, so GetParsedUpdateDate
                    // matches whatever UpdateDate last changed through this setter. Writing
                    // updateDate_ directly would break that pairing.
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// Starts as null, which is what the first comparison in the setter is made against.
        /// </summary>
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        /// <summary>
        /// Returns the cached value without parsing. Before any non-null UpdateDate has been set,
        /// it is default(DateTime), the DateTime zero value, rather than an error.
        /// </summary>
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        /// <summary>
        /// Leaves every property at its default, so an instance can be created first and filled
        /// later by either Parse overload.
        /// </summary>
        public ParsedCharacterLiking() { }
        /// <summary>
        /// Fills the new instance at once from a raw model by delegating to Parse(CharacterLiking).
        /// </summary>
        public ParsedCharacterLiking(CharacterLiking model) {
            Parse(model);
        }
        /// <summary>
        /// Fills the new instance at once from a column dictionary by delegating to
        /// Parse(IDictionary).
        /// </summary>
        public ParsedCharacterLiking(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// The cast throws InvalidCastException if a model of another type is passed. A null model
        /// passes the cast but then fails with NullReferenceException at model.Id inside Parse.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterLiking)model); }

        /// <summary>
        /// Overwrites every property from the raw model, so it can also refresh an existing
        /// instance. Numbers go through ModelsHelper, while WordsList, InsertDate and UpdateDate
        /// are copied as strings; only UpdateDate is turned into a DateTime, by its setter.
        /// </summary>
        public void Parse(CharacterLiking model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterId);
            ItemId=ModelsUtil.ModelsHelper.ToInt64(model.ItemId);
            ItemCategoryId=ModelsUtil.ModelsHelper.ToInt64(model.ItemCategoryId);
            Rate=ModelsUtil.ModelsHelper.ToDouble(model.Rate);
            LikingType=ModelsUtil.ModelsHelper.ToInt64(model.LikingType);
            // The words list is stored as one unsplit string, commas included.
            WordsList=model.WordsList;
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Reads each column by its exact snake_case key and casts the value to string first. A
        /// dictionary holding a boxed number or any other non-string object for a key throws
        /// InvalidCastException at that line, and the properties assigned before it stay
        /// overwritten. A new column needs a line here and in the model overload, or one path
        /// leaves it at its default.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_id"]);
            ItemId=ModelsUtil.ModelsHelper.ToInt64((string)param["item_id"]);
            ItemCategoryId=ModelsUtil.ModelsHelper.ToInt64((string)param["item_category_id"]);
            Rate=ModelsUtil.ModelsHelper.ToDouble((string)param["rate"]);
            LikingType=ModelsUtil.ModelsHelper.ToInt64((string)param["liking_type"]);
            WordsList=(string)param["words_list"];
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            // UpdateDate comes last in both overloads, but nothing depends on that order, since
            // the setter reads only its own field.
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// キャラクター好み設定ワード
    /// </summary>
    public class ParsedCharacterLikingWords : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_liking_words", reachable only through the interface
        /// like the other explicit members.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_liking_words"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 発言テキスト
        /// </summary>
        public string Words { get; set; }

        /// <summary>
        /// 音声ID
        /// </summary>
        public string VoiceId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check as in the other classes: an unchanged string is not converted
                // again.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        /// <summary>
        /// Returns the DateTime cached by the setter, or default(DateTime) if UpdateDate was never
        /// set to a non-null value.
        /// </summary>
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedCharacterLikingWords() { }
        public ParsedCharacterLikingWords(CharacterLikingWords model) {
            Parse(model);
        }
        public ParsedCharacterLikingWords(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to CharacterLikingWords; any other IModel type throws InvalidCastException here.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterLikingWords)model); }

        /// <summary>
        /// Only Id and DeleteFlg are converted; Words and VoiceId are copied as they are, so
        /// VoiceId stays text even if it holds digits.
        /// </summary>
        public void Parse(CharacterLikingWords model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            Words=model.Words;
            VoiceId=model.VoiceId;
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// The keys "words" and "voice_id" select the columns; renaming the properties does not
        /// change which keys are read.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            Words=(string)param["words"];
            VoiceId=(string)param["voice_id"];
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// キャラクター最大レベル関連
    /// </summary>
    public class ParsedCharacterMaxLevel : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_max_level" through the interface only.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_max_level"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public long CharacterId { get; set; }

        /// <summary>
        /// レベル上限値 + 分
        /// </summary>
        public long AddMaxLevel { get; set; }

        /// <summary>
        /// 限界突破回数
        /// </summary>
        public long LimitBreakCount { get; set; }

        /// <summary>
        /// アナザーID
        /// </summary>
        public long CharacterAwakeId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Re-converts only when the update-date string actually changes.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedCharacterMaxLevel() { }
        public ParsedCharacterMaxLevel(CharacterMaxLevel model) {
            Parse(model);
        }
        public ParsedCharacterMaxLevel(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to CharacterMaxLevel before delegating; a different model type fails at the cast.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterMaxLevel)model); }

        /// <summary>
        /// All six numeric columns go through ToInt64. No range, and no relation between
        /// AddMaxLevel, LimitBreakCount and CharacterAwakeId, is checked here.
        /// </summary>
        public void Parse(CharacterMaxLevel model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterId);
            AddMaxLevel=ModelsUtil.ModelsHelper.ToInt64(model.AddMaxLevel);
            LimitBreakCount=ModelsUtil.ModelsHelper.ToInt64(model.LimitBreakCount);
            CharacterAwakeId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterAwakeId);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Reads the same six numeric columns by key plus the two date strings; each value must be
        /// a string or null to pass the cast.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_id"]);
            AddMaxLevel=ModelsUtil.ModelsHelper.ToInt64((string)param["add_max_level"]);
            LimitBreakCount=ModelsUtil.ModelsHelper.ToInt64((string)param["limit_break_count"]);
            CharacterAwakeId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_awake_id"]);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// 装備部位
    /// </summary>
    public class ParsedCharacterModel : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_model". This is the widest row in the file, with
        /// eighteen long properties, DeleteFlg included.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_model"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 種族
        /// </summary>
        public long BaseType { get; set; }

        /// <summary>
        /// 胴の太さ
        /// </summary>
        public long BodySize { get; set; }
        /// <summary>
        /// Filled from the model's IntegratedModelId or the "integrated_model_id" key and converted
        /// with ToInt64, like its neighbours.
        /// </summary>
        public long IntegratedModelId { get; set; }

        /// <summary>
        /// おっぱいの大きさ
        /// </summary>
        public long BustSize { get; set; }

        /// <summary>
        /// 髪色
        /// </summary>
        public long HairColor { get; set; }

        /// <summary>
        /// 肌色
        /// </summary>
        public long SkinColor { get; set; }

        /// <summary>
        /// 目色
        /// </summary>
        public long EyeColor { get; set; }

        /// <summary>
        /// 模様色
        /// </summary>
        public long PatternColor { get; set; }

        /// <summary>
        /// 髪型
        /// </summary>
        public long HairId { get; set; }

        /// <summary>
        /// 顔の形
        /// </summary>
        public long FaceId { get; set; }

        /// <summary>
        /// 模様
        /// </summary>
        public long PatternTextureId { get; set; }

        /// <summary>
        /// 武器
        /// </summary>
        public long WeaponId { get; set; }

        /// <summary>
        /// 上半身
        /// </summary>
        public long TopArmorId { get; set; }

        /// <summary>
        /// 下半身
        /// </summary>
        public long BottomArmorId { get; set; }

        /// <summary>
        /// 背中
        /// </summary>
        public long BackArmorId { get; set; }

        /// <summary>
        /// 頭
        /// </summary>
        public long HeadArmorId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: assigning the string already held leaves the cached DateTime
                // as it is.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedCharacterModel() { }
        public ParsedCharacterModel(CharacterModel model) {
            Parse(model);
        }
        public ParsedCharacterModel(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to CharacterModel; a mismatched IModel type throws InvalidCastException before any
        /// property changes.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterModel)model); }

        /// <summary>
        /// Keeps every appearance column, colors included, as a long. Nothing here splits a color
        /// into channels or checks an id against another table.
        /// </summary>
        public void Parse(CharacterModel model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            BaseType=ModelsUtil.ModelsHelper.ToInt64(model.BaseType);
            BodySize=ModelsUtil.ModelsHelper.ToInt64(model.BodySize);
            IntegratedModelId=ModelsUtil.ModelsHelper.ToInt64(model.IntegratedModelId);
            BustSize=ModelsUtil.ModelsHelper.ToInt64(model.BustSize);
            HairColor=ModelsUtil.ModelsHelper.ToInt64(model.HairColor);
            SkinColor=ModelsUtil.ModelsHelper.ToInt64(model.SkinColor);
            EyeColor=ModelsUtil.ModelsHelper.ToInt64(model.EyeColor);
            PatternColor=ModelsUtil.ModelsHelper.ToInt64(model.PatternColor);
            HairId=ModelsUtil.ModelsHelper.ToInt64(model.HairId);
            FaceId=ModelsUtil.ModelsHelper.ToInt64(model.FaceId);
            PatternTextureId=ModelsUtil.ModelsHelper.ToInt64(model.PatternTextureId);
            WeaponId=ModelsUtil.ModelsHelper.ToInt64(model.WeaponId);
            TopArmorId=ModelsUtil.ModelsHelper.ToInt64(model.TopArmorId);
            BottomArmorId=ModelsUtil.ModelsHelper.ToInt64(model.BottomArmorId);
            BackArmorId=ModelsUtil.ModelsHelper.ToInt64(model.BackArmorId);
            HeadArmorId=ModelsUtil.ModelsHelper.ToInt64(model.HeadArmorId);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Each key is the snake_case form of its property. A property renamed here must keep its
        /// key string, since the key, not the property name, selects the column.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            BaseType=ModelsUtil.ModelsHelper.ToInt64((string)param["base_type"]);
            BodySize=ModelsUtil.ModelsHelper.ToInt64((string)param["body_size"]);
            IntegratedModelId=ModelsUtil.ModelsHelper.ToInt64((string)param["integrated_model_id"]);
            BustSize=ModelsUtil.ModelsHelper.ToInt64((string)param["bust_size"]);
            HairColor=ModelsUtil.ModelsHelper.ToInt64((string)param["hair_color"]);
            SkinColor=ModelsUtil.ModelsHelper.ToInt64((string)param["skin_color"]);
            EyeColor=ModelsUtil.ModelsHelper.ToInt64((string)param["eye_color"]);
            PatternColor=ModelsUtil.ModelsHelper.ToInt64((string)param["pattern_color"]);
            HairId=ModelsUtil.ModelsHelper.ToInt64((string)param["hair_id"]);
            FaceId=ModelsUtil.ModelsHelper.ToInt64((string)param["face_id"]);
            PatternTextureId=ModelsUtil.ModelsHelper.ToInt64((string)param["pattern_texture_id"]);
            WeaponId=ModelsUtil.ModelsHelper.ToInt64((string)param["weapon_id"]);
            TopArmorId=ModelsUtil.ModelsHelper.ToInt64((string)param["top_armor_id"]);
            BottomArmorId=ModelsUtil.ModelsHelper.ToInt64((string)param["bottom_armor_id"]);
            BackArmorId=ModelsUtil.ModelsHelper.ToInt64((string)param["back_armor_id"]);
            HeadArmorId=ModelsUtil.ModelsHelper.ToInt64((string)param["head_armor_id"]);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// キャラクター関連
    /// </summary>
    public class ParsedCharacterSkill : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_skill" through the interface only.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_skill"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public long CharacterId { get; set; }

        /// <summary>
        /// キャラクター形態ID
        /// </summary>
        public long CharacterFormId { get; set; }

        /// <summary>
        /// スキル
        /// </summary>
        public long SkillId { get; set; }

        /// <summary>
        /// リーダースキルフラグ
        /// </summary>
        public long LeaderSkillFlg { get; set; }

        /// <summary>
        /// 習得レベル
        /// </summary>
        public long Level { get; set; }

        /// <summary>
        /// 好感度レベル(0～)
        /// </summary>
        public long FriendlyLevel { get; set; }

        /// <summary>
        /// クエスト
        /// </summary>
        public long QuestId { get; set; }

        /// <summary>
        /// クエスト習得済みかのフラグ(0:未習得1:習得済)
        /// </summary>
        public long QuestGetFlg { get; set; }

        /// <summary>
        /// スペシャルスキルID
        /// </summary>
        public long SpecialSkillId { get; set; }

        /// <summary>
        /// 発生開始時間
        /// </summary>
        public string SpecialStartDate { get; set; }

        /// <summary>
        /// 発生終了時間
        /// </summary>
        public string SpecialEndDate { get; set; }

        /// <summary>
        /// 1 when the special skill never expires.
        /// </summary>
        public long PermanentSpecialSkillFlg { get; set; }

        /// <summary>
        /// トリガー効果の発動条件
        /// </summary>
        public long SpecialTrigeringType { get; set; }

        /// <summary>
        /// トリガースペシャルの発動対象id
        ///  ・MISSION_ALL : すべての討伐イベント
        /// </summary>
        public string SpecialTrigeringObjectId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: repeated Parse calls with an unchanged update date skip the
                // conversion.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedCharacterSkill() { }
        public ParsedCharacterSkill(CharacterSkill model) {
            Parse(model);
        }
        public ParsedCharacterSkill(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to CharacterSkill before delegating; a wrong model type fails here.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterSkill)model); }

        /// <summary>
        /// Converts thirteen columns to long and copies three text columns plus the two dates
        /// unchanged.
        /// </summary>
        public void Parse(CharacterSkill model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterId);
            CharacterFormId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterFormId);
            SkillId=ModelsUtil.ModelsHelper.ToInt64(model.SkillId);
            LeaderSkillFlg=ModelsUtil.ModelsHelper.ToInt64(model.LeaderSkillFlg);
            Level=ModelsUtil.ModelsHelper.ToInt64(model.Level);
            FriendlyLevel=ModelsUtil.ModelsHelper.ToInt64(model.FriendlyLevel);
            QuestId=ModelsUtil.ModelsHelper.ToInt64(model.QuestId);
            QuestGetFlg=ModelsUtil.ModelsHelper.ToInt64(model.QuestGetFlg);
            SpecialSkillId=ModelsUtil.ModelsHelper.ToInt64(model.SpecialSkillId);
            // SpecialStartDate and SpecialEndDate stay raw strings. Unlike UpdateDate, no DateTime
            // is cached for them, so comparing them as times needs a separate conversion.
            SpecialStartDate=model.SpecialStartDate;
            SpecialEndDate=model.SpecialEndDate;
            // Converted like the other flags; this class does not combine it with the start and
            // end dates.
            PermanentSpecialSkillFlg=ModelsUtil.ModelsHelper.ToInt64(model.PermanentSpecialSkillFlg);
            SpecialTrigeringType=ModelsUtil.ModelsHelper.ToInt64(model.SpecialTrigeringType);
            // Kept as a string rather than a long, so a non-numeric value in this column survives
            // intact.
            SpecialTrigeringObjectId=model.SpecialTrigeringObjectId;
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Reads the skill columns by key; the two special dates and the triggering object id are
        /// cast to string and stored without conversion.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_id"]);
            CharacterFormId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_form_id"]);
            SkillId=ModelsUtil.ModelsHelper.ToInt64((string)param["skill_id"]);
            LeaderSkillFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["leader_skill_flg"]);
            Level=ModelsUtil.ModelsHelper.ToInt64((string)param["level"]);
            FriendlyLevel=ModelsUtil.ModelsHelper.ToInt64((string)param["friendly_level"]);
            QuestId=ModelsUtil.ModelsHelper.ToInt64((string)param["quest_id"]);
            QuestGetFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["quest_get_flg"]);
            SpecialSkillId=ModelsUtil.ModelsHelper.ToInt64((string)param["special_skill_id"]);
            SpecialStartDate=(string)param["special_start_date"];
            SpecialEndDate=(string)param["special_end_date"];
            PermanentSpecialSkillFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["permanent_special_skill_flg"]);
            // The key keeps the spelling "trigering"; changing it here alone would look up a
            // different key.
            SpecialTrigeringType=ModelsUtil.ModelsHelper.ToInt64((string)param["special_trigering_type"]);
            SpecialTrigeringObjectId=(string)param["special_trigering_object_id"];
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// キャラクターボイスセリフ
    /// </summary>
    public class ParsedCharacterVoice : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "character_voice" through the interface only.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "character_voice"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// ボイスカテゴリー
        /// </summary>
        public long Category { get; set; }

        /// <summary>
        /// 発言タイミング
        /// </summary>
        public long Timing { get; set; }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public long CharacterId { get; set; }

        /// <summary>
        /// 発音
        /// </summary>
        public string Words { get; set; }

        /// <summary>
        /// 音声ファイルID
        /// </summary>
        public string VoiceId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: the DateTime is recomputed only for a new string.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedCharacterVoice() { }
        public ParsedCharacterVoice(CharacterVoice model) {
            Parse(model);
        }
        public ParsedCharacterVoice(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to CharacterVoice; any other model type throws InvalidCastException.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((CharacterVoice)model); }

        /// <summary>
        /// Category, Timing and CharacterId are converted to long, while Words and VoiceId are
        /// copied unchanged, so VoiceId stays text.
        /// </summary>
        public void Parse(CharacterVoice model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            Category=ModelsUtil.ModelsHelper.ToInt64(model.Category);
            Timing=ModelsUtil.ModelsHelper.ToInt64(model.Timing);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64(model.CharacterId);
            Words=model.Words;
            VoiceId=model.VoiceId;
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Reads the voice columns by key; "words" and "voice_id" values must be strings or null
        /// for the casts to succeed.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            Category=ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
            Timing=ModelsUtil.ModelsHelper.ToInt64((string)param["timing"]);
            CharacterId=ModelsUtil.ModelsHelper.ToInt64((string)param["character_id"]);
            Words=(string)param["words"];
            VoiceId=(string)param["voice_id"];
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// チャットスタンプ
    /// </summary>
    public class ParsedChatStamp : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "chat_stamp" through the interface only.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "chat_stamp"; } }

        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public long SequenceNo { get; set; }

        /// <summary>
        /// グループNo
        /// </summary>
        public long GroupNo { get; set; }

        /// <summary>
        /// スタンプ名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 画像ファイルID
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 削除フラグ(0=表示1=削除)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: unchanged strings are not parsed again.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedChatStamp() { }
        public ParsedChatStamp(ChatStamp model) {
            Parse(model);
        }
        public ParsedChatStamp(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to ChatStamp before delegating.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((ChatStamp)model); }

        /// <summary>
        /// Stores SequenceNo and GroupNo as longs; this class only carries the values and does not
        /// sort or group stamps.
        /// </summary>
        public void Parse(ChatStamp model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            SequenceNo=ModelsUtil.ModelsHelper.ToInt64(model.SequenceNo);
            GroupNo=ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
            Name=model.Name;
            ImageId=model.ImageId;
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Name and ImageId are cast and stored as strings; the other four columns go through
        /// ToInt64.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            SequenceNo=ModelsUtil.ModelsHelper.ToInt64((string)param["sequence_no"]);
            GroupNo=ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
            Name=(string)param["name"];
            ImageId=(string)param["image_id"];
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// クライアントバージョン管理
    /// </summary>
    public class ParsedClientVersion : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "client_version"; this row type has no delete flag column.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "client_version"; } }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 最小バージョン
        /// </summary>
        public string MinVer { get; set; }

        /// <summary>
        /// 最新リリースバージョン
        /// </summary>
        public string CurrentReleaseVer { get; set; }

        /// <summary>
        /// 次のリリース予定バージョン
        /// </summary>
        public string NextReleaseVer { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: the DateTime is recomputed only when the string differs.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        /// <summary>
        /// With no DeleteFlg column, the interface member reports 0 for every instance. Code
        /// reading it through IParsedMasterModel sees the same value the other classes' comments
        /// give for shown rows.
        /// </summary>
        long Model.Master.Interfaces.IParsedMasterModel.DeleteFlg { get { return 0; } }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedClientVersion() { }
        public ParsedClientVersion(ClientVersion model) {
            Parse(model);
        }
        public ParsedClientVersion(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to ClientVersion; a different model type fails at the cast.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((ClientVersion)model); }

        /// <summary>
        /// MinVer, CurrentReleaseVer and NextReleaseVer are kept as strings; no version comparison
        /// or format check happens here.
        /// </summary>
        public void Parse(ClientVersion model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            MinVer=model.MinVer;
            CurrentReleaseVer=model.CurrentReleaseVer;
            NextReleaseVer=model.NextReleaseVer;
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// No delete_flg key is read, so a dictionary without one is enough for this class.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            MinVer=(string)param["min_ver"];
            CurrentReleaseVer=(string)param["current_release_ver"];
            NextReleaseVer=(string)param["next_release_ver"];
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// カラーカテゴリー
    /// </summary>
    public class ParsedColorCategory : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "color_category" through the interface only.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "color_category"; } }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 系統ID
        /// </summary>
        public long Category { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 赤
        /// </summary>
        public long Red { get; set; }

        /// <summary>
        /// 緑
        /// </summary>
        public long Green { get; set; }

        /// <summary>
        /// 青
        /// </summary>
        public long Blue { get; set; }

        /// <summary>
        /// 不透明度
        /// </summary>
        public long Alpha { get; set; }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: assigning the current string again leaves the cache
                // untouched.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedColorCategory() { }
        public ParsedColorCategory(ColorCategory model) {
            Parse(model);
        }
        public ParsedColorCategory(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to ColorCategory before delegating; a mismatched model type throws
        /// InvalidCastException.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((ColorCategory)model); }

        /// <summary>
        /// Red, Green, Blue and Alpha are converted to long with no clamping, so whatever range the
        /// source uses passes through unchanged.
        /// </summary>
        public void Parse(ColorCategory model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            Category=ModelsUtil.ModelsHelper.ToInt64(model.Category);
            Name=model.Name;
            Red=ModelsUtil.ModelsHelper.ToInt64(model.Red);
            Green=ModelsUtil.ModelsHelper.ToInt64(model.Green);
            Blue=ModelsUtil.ModelsHelper.ToInt64(model.Blue);
            Alpha=ModelsUtil.ModelsHelper.ToInt64(model.Alpha);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Reads the four channel keys separately; a non-string value under any of them fails its
        /// cast, leaving earlier properties already overwritten.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            Category=ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
            Name=(string)param["name"];
            Red=ModelsUtil.ModelsHelper.ToInt64((string)param["red"]);
            Green=ModelsUtil.ModelsHelper.ToInt64((string)param["green"]);
            Blue=ModelsUtil.ModelsHelper.ToInt64((string)param["blue"]);
            Alpha=ModelsUtil.ModelsHelper.ToInt64((string)param["alpha"]);
            DeleteFlg=ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }

    /// <summary>
    /// 定数管理
    /// </summary>
    public class ParsedConstantProperty : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Returns the table key "constant_property"; like ParsedClientVersion, this row type has
        /// no delete flag column.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "constant_property"; } }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// カテゴリー
        /// </summary>
        public long Category { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 挿入日時
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Same change check: only a new string triggers ToDateTime.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        private string updateDate_;

        /// <summary>
        /// 更新日時
        /// </summary>
        private System.DateTime parsed_updateDate_;

        /// <summary>
        /// Answers 0 through the interface for every instance, because the row carries no delete
        /// flag of its own.
        /// </summary>
        long Model.Master.Interfaces.IParsedMasterModel.DeleteFlg { get { return 0; } }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; } 
        public ParsedConstantProperty() { }
        public ParsedConstantProperty(ConstantProperty model) {
            Parse(model);
        }
        public ParsedConstantProperty(System.Collections.IDictionary param) {
            Parse(param);
        }
        /// <summary>
        /// Casts to ConstantProperty; any other model type throws InvalidCastException.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((ConstantProperty)model); }

        /// <summary>
        /// Name, Value and Memo are copied as strings. Value gets no conversion, so turning it into
        /// a number or other type is up to whoever reads the property.
        /// </summary>
        public void Parse(ConstantProperty model) {
            Id=ModelsUtil.ModelsHelper.ToInt64(model.Id);
            Category=ModelsUtil.ModelsHelper.ToInt64(model.Category);
            Name=model.Name;
            Value=model.Value;
            Memo=model.Memo;
            InsertDate=model.InsertDate;
            UpdateDate=model.UpdateDate;
        }

        /// <summary>
        /// Only Id and Category pass through ToInt64; the "value" entry is stored exactly as the
        /// dictionary holds it, after the string cast.
        /// </summary>
        public void Parse(System.Collections.IDictionary param) {
            Id=ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            Category=ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
            Name=(string)param["name"];
            Value=(string)param["value"];
            Memo=(string)param["memo"];
            InsertDate=(string)param["insert_date"];
            UpdateDate=(string)param["update_date"];
        }
    }
}

#pragma warning restore 0219
