/*
 * Holds one row of the equipment master table: catalogue and group numbers, name and caption,
 * rarity, cost, level cap, category, type, attribute and gender codes, base and maximum values for
 * five stats, links to option, quest, character, form and skill rows, sale and compose values, and
 * display data for icons, models and materials. Most columns become long, while Name, Caption,
 * IconImageId, ModelId, SubModelId and SubMaterialId stay strings. A row is filled from an
 * Equipment model or from a snake_case keyed dictionary through two Parse overloads that set the
 * same properties in the same order. The UpdateDate setter caches a parsed DateTime.
 */
namespace Model.Master
{
    /// <summary>
    /// Equipment
    /// </summary>
    public class ParsedEquipment : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Id
        /// 
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// BookNo
        /// 
        /// </summary>
        public long BookNo { get; set; }

        /// <summary>
        /// GroupNo
        /// 
        /// </summary>
        public long GroupNo { get; set; }

        /// <summary>
        /// Name
        /// 装備名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Caption
        /// 説明文
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Rarity
        /// レア度
        /// </summary>
        public long Rarity { get; set; }

        /// <summary>
        /// Cost
        /// 必要装備ポイント
        /// </summary>
        public long Cost { get; set; }

        /// <summary>
        /// MaxLevel
        /// 最大レベル
        /// </summary>
        public long MaxLevel { get; set; }

        /// <summary>
        /// Category
        /// カテゴリ
        /// </summary>
        public long Category { get; set; }

        /// <summary>
        /// Type
        /// 種別
        /// </summary>
        public long Type { get; set; }

        /// <summary>
        /// Attribute
        /// 属性
        /// </summary>
        public long Attribute { get; set; }

        /// <summary>
        /// EquipmentExpGroupNo
        /// 装備経験グループNo
        /// </summary>
        public long EquipmentExpGroupNo { get; set; }

        /// <summary>
        /// Gender
        /// 性別
        /// </summary>
        public long Gender { get; set; }

        /// <summary>
        /// Hp
        /// 体力
        /// </summary>
        public long Hp { get; set; }

        /// <summary>
        /// MaxHp
        /// 体力最大値
        /// </summary>
        public long MaxHp { get; set; }

        /// <summary>
        /// Atk
        /// 攻撃力
        /// </summary>
        public long Atk { get; set; }

        /// <summary>
        /// MaxAtk
        /// 攻撃力最大値
        /// </summary>
        public long MaxAtk { get; set; }

        /// <summary>
        /// Def
        /// 防御力
        /// </summary>
        public long Def { get; set; }

        /// <summary>
        /// MaxDef
        /// 防御力最大値
        /// </summary>
        public long MaxDef { get; set; }

        /// <summary>
        /// Mdef
        /// 魔法防御力
        /// </summary>
        public long Mdef { get; set; }

        /// <summary>
        /// MaxMdef
        /// 魔法防御力最大値
        /// </summary>
        public long MaxMdef { get; set; }

        /// <summary>
        /// Speed
        /// 素早さ
        /// </summary>
        public long Speed { get; set; }

        /// <summary>
        /// MaxSpeed
        /// 素早さ最大値
        /// </summary>
        public long MaxSpeed { get; set; }

        /// <summary>
        /// EquipmentOptionId
        /// 装備オプション
        /// </summary>
        public long EquipmentOptionId { get; set; }

        /// <summary>
        /// QuestId
        /// クエストID
        /// </summary>
        public long QuestId { get; set; }

        /// <summary>
        /// SellPrice
        /// 売却額
        /// </summary>
        public long SellPrice { get; set; }

        /// <summary>
        /// Piece
        /// かけら数
        /// </summary>
        public long Piece { get; set; }

        /// <summary>
        /// ComposeExp
        /// 合成経験値
        /// </summary>
        public long ComposeExp { get; set; }

        /// <summary>
        /// CharacterId
        /// キャラクターID
        /// </summary>
        public long CharacterId { get; set; }

        /// <summary>
        /// CharacterFormId
        /// </summary>
        public long CharacterFormId { get; set; }

        /// <summary>
        /// SkillId
        /// スキルID
        /// </summary>
        public long SkillId { get; set; }

        /// <summary>
        /// HitCount
        /// ヒット数
        /// </summary>
        public long HitCount { get; set; }

        /// <summary>
        /// HideBookFlg
        /// </summary>
        public long HideBookFlg { get; set; }

        /// <summary>
        /// IconImageId
        /// アイコン画像ID
        /// </summary>
        public string IconImageId { get; set; }

        /// <summary>
        /// ModelId
        /// 武器モデルID
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// SymmetryFlg
        /// 左右対称フラグ
        /// </summary>
        public long SymmetryFlg { get; set; }

        /// <summary>
        /// SubModelId
        /// サブモデルID
        /// </summary>
        public string SubModelId { get; set; }

        /// <summary>
        /// SubMaterialId
        /// サブマテリアルID
        /// </summary>
        public string SubMaterialId { get; set; }

        /// <summary>The second (left hand) model of a Light weapon: SubModelId as a number.</summary>
        public int GetSecondWeaponModelID() { return (int)ModelsUtil.ModelsHelper.ToInt64(SubModelId); }

        /// <summary>The second (left hand) material of a Light weapon: SubMaterialId as a number.</summary>
        public int GetSecondWeaponMaterialID() { return (int)ModelsUtil.ModelsHelper.ToInt64(SubMaterialId); }

        /// <summary>
        /// WeaponType
        /// 武器タイプ
        /// </summary>
        public long WeaponType { get; set; }

        /// <summary>
        /// LocatePoint
        /// 
        /// </summary>
        public long LocatePoint { get; set; }

        /// <summary>
        /// HeadVisible
        /// ヘッド表示フラグ
        /// </summary>
        public long HeadVisible { get; set; }

        /// <summary>
        /// MaterialId
        /// マテリアルID
        /// </summary>
        public long MaterialId { get; set; }

        /// <summary>
        /// DeleteFlg
        /// 削除フラグ(0:未削除 1:削除済)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// InsertDate
        /// 作成日時
        /// 
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// Backing string for UpdateDate, null until first set; the setter compares against it.
        /// </summary>
        private string updateDate_;
        /// <summary>
        /// UpdateDate
        /// 更新日時
        /// 
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Reparses only when the string differs, so loading the same row twice parses its
                // date once; assigning null to a fresh object leaves parsed_updateDate_ at
                // default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    // Keeps the cached DateTime matched to the string; InsertDate is never parsed.
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the value cached by the setter without parsing.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Leaves all numeric properties 0 and all strings null, so the two sub-id accessors would
        /// pass null to ToInt64 until a row is parsed.
        /// </summary>
        public ParsedEquipment() { }

        /// <summary>
        /// Builds and fills the object in one step by delegating to Parse(Equipment).
        /// </summary>
        public ParsedEquipment(Equipment model)
        {
            // Fills all 45 properties from the model.
            Parse(model);
        }

        /// <summary>
        /// Builds and fills the object from a dictionary row by delegating to Parse(IDictionary).
        /// </summary>
        public ParsedEquipment(System.Collections.IDictionary param)
        {
            // Reads the same 45 properties from dictionary columns.
            Parse(param);
        }
        #endregion

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName
        {
            get
            {
                // Explicit interface member, so only an IParsedMasterModel reference sees this
                // table name.
                return "equipment";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Throws InvalidCastException when given an IModel other than Equipment; a null model
            // passes the cast and fails at model.Id.
            Parse((Equipment)model);
        }

        public void Parse(Equipment model)
        {
            // Every numeric field passes through ModelsHelper.ToInt64; text fields are copied by
            // reference.
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            BookNo = ModelsUtil.ModelsHelper.ToInt64(model.BookNo);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
            // Name and Caption are copied as they are, with no conversion or trimming.
            Name = model.Name;
            Caption = model.Caption;
            Rarity = ModelsUtil.ModelsHelper.ToInt64(model.Rarity);
            Cost = ModelsUtil.ModelsHelper.ToInt64(model.Cost);
            // MaxLevel is stored as given; this class does not bound any level by it.
            MaxLevel = ModelsUtil.ModelsHelper.ToInt64(model.MaxLevel);
            Category = ModelsUtil.ModelsHelper.ToInt64(model.Category);
            Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
            Attribute = ModelsUtil.ModelsHelper.ToInt64(model.Attribute);
            // EquipmentExpGroupNo is kept as a long; no equipment experience row is looked up
            // here.
            EquipmentExpGroupNo = ModelsUtil.ModelsHelper.ToInt64(model.EquipmentExpGroupNo);
            Gender = ModelsUtil.ModelsHelper.ToInt64(model.Gender);
            // Stats come in base and maximum pairs, each pair read from two separate fields and
            // stored independently, all as long, unlike the double stats of ParsedEquipmentExp.
            Hp = ModelsUtil.ModelsHelper.ToInt64(model.Hp);
            MaxHp = ModelsUtil.ModelsHelper.ToInt64(model.MaxHp);
            Atk = ModelsUtil.ModelsHelper.ToInt64(model.Atk);
            MaxAtk = ModelsUtil.ModelsHelper.ToInt64(model.MaxAtk);
            Def = ModelsUtil.ModelsHelper.ToInt64(model.Def);
            MaxDef = ModelsUtil.ModelsHelper.ToInt64(model.MaxDef);
            // The magic defence pair follows the same base-then-maximum pattern as Hp, Atk and
            // Def.
            Mdef = ModelsUtil.ModelsHelper.ToInt64(model.Mdef);
            MaxMdef = ModelsUtil.ModelsHelper.ToInt64(model.MaxMdef);
            Speed = ModelsUtil.ModelsHelper.ToInt64(model.Speed);
            MaxSpeed = ModelsUtil.ModelsHelper.ToInt64(model.MaxSpeed);
            // Option, quest, character, form and skill references are stored as plain long ids.
            EquipmentOptionId = ModelsUtil.ModelsHelper.ToInt64(model.EquipmentOptionId);
            QuestId = ModelsUtil.ModelsHelper.ToInt64(model.QuestId);
            // SellPrice, Piece and ComposeExp are numeric amounts stored as long.
            SellPrice = ModelsUtil.ModelsHelper.ToInt64(model.SellPrice);
            Piece = ModelsUtil.ModelsHelper.ToInt64(model.Piece);
            ComposeExp = ModelsUtil.ModelsHelper.ToInt64(model.ComposeExp);
            CharacterId = ModelsUtil.ModelsHelper.ToInt64(model.CharacterId);
            CharacterFormId = ModelsUtil.ModelsHelper.ToInt64(model.CharacterFormId);
            SkillId = ModelsUtil.ModelsHelper.ToInt64(model.SkillId);
            HitCount = ModelsUtil.ModelsHelper.ToInt64(model.HitCount);
            // Flag columns such as HideBookFlg and SymmetryFlg are kept as long, not bool, so any
            // integer read from the source is stored unchanged.
            HideBookFlg = ModelsUtil.ModelsHelper.ToInt64(model.HideBookFlg);
            // IconImageId and ModelId stay strings, whereas MaterialId further down is converted
            // to long.
            IconImageId = model.IconImageId;
            ModelId = model.ModelId;
            SymmetryFlg = ModelsUtil.ModelsHelper.ToInt64(model.SymmetryFlg);
            // SubModelId and SubMaterialId are stored as text; GetSecondWeaponModelID and
            // GetSecondWeaponMaterialID run ToInt64 on them at each call and narrow the result
            // with an (int) cast. In the default unchecked context that cast keeps the low 32
            // bits, so 4294967297 would become 1.
            SubModelId = model.SubModelId;
            SubMaterialId = model.SubMaterialId;
            WeaponType = ModelsUtil.ModelsHelper.ToInt64(model.WeaponType);
            // WeaponType, LocatePoint and HeadVisible are integer codes kept as long.
            LocatePoint = ModelsUtil.ModelsHelper.ToInt64(model.LocatePoint);
            HeadVisible = ModelsUtil.ModelsHelper.ToInt64(model.HeadVisible);
            MaterialId = ModelsUtil.ModelsHelper.ToInt64(model.MaterialId);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            // Assigned last and through the setter, so the cached DateTime reflects this row.
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// MasterDataParser.AllParse<T>から呼ばれます
        /// </summary>
        /// <param name="param"></param>
        public void Parse(System.Collections.IDictionary param)
        {
            // Each column value is cast to string before use; a value of another type throws
            // InvalidCastException, while a null entry is passed to ModelsHelper as null.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            BookNo = ModelsUtil.ModelsHelper.ToInt64((string)param["book_no"]);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
            // Text columns are cast and stored directly; a null entry leaves the property null.
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            Rarity = ModelsUtil.ModelsHelper.ToInt64((string)param["rarity"]);
            Cost = ModelsUtil.ModelsHelper.ToInt64((string)param["cost"]);
            MaxLevel = ModelsUtil.ModelsHelper.ToInt64((string)param["max_level"]);
            Category = ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
            Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            Attribute = ModelsUtil.ModelsHelper.ToInt64((string)param["attribute"]);
            EquipmentExpGroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["equipment_exp_group_no"]);
            Gender = ModelsUtil.ModelsHelper.ToInt64((string)param["gender"]);
            // Base and maximum stats use separate keys, such as hp and max_hp, both converted with
            // ToInt64.
            Hp = ModelsUtil.ModelsHelper.ToInt64((string)param["hp"]);
            MaxHp = ModelsUtil.ModelsHelper.ToInt64((string)param["max_hp"]);
            Atk = ModelsUtil.ModelsHelper.ToInt64((string)param["atk"]);
            MaxAtk = ModelsUtil.ModelsHelper.ToInt64((string)param["max_atk"]);
            Def = ModelsUtil.ModelsHelper.ToInt64((string)param["def"]);
            MaxDef = ModelsUtil.ModelsHelper.ToInt64((string)param["max_def"]);
            Mdef = ModelsUtil.ModelsHelper.ToInt64((string)param["mdef"]);
            MaxMdef = ModelsUtil.ModelsHelper.ToInt64((string)param["max_mdef"]);
            Speed = ModelsUtil.ModelsHelper.ToInt64((string)param["speed"]);
            MaxSpeed = ModelsUtil.ModelsHelper.ToInt64((string)param["max_speed"]);
            // Reference ids are read from keys ending in _id and converted to long.
            EquipmentOptionId = ModelsUtil.ModelsHelper.ToInt64((string)param["equipment_option_id"]);
            QuestId = ModelsUtil.ModelsHelper.ToInt64((string)param["quest_id"]);
            SellPrice = ModelsUtil.ModelsHelper.ToInt64((string)param["sell_price"]);
            Piece = ModelsUtil.ModelsHelper.ToInt64((string)param["piece"]);
            ComposeExp = ModelsUtil.ModelsHelper.ToInt64((string)param["compose_exp"]);
            CharacterId = ModelsUtil.ModelsHelper.ToInt64((string)param["character_id"]);
            // character_form_id is read alongside the other character and skill references.
            CharacterFormId = ModelsUtil.ModelsHelper.ToInt64((string)param["character_form_id"]);
            SkillId = ModelsUtil.ModelsHelper.ToInt64((string)param["skill_id"]);
            HitCount = ModelsUtil.ModelsHelper.ToInt64((string)param["hit_count"]);
            HideBookFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["hide_book_flg"]);
            // Icon and model ids are taken as strings without conversion.
            IconImageId = (string)param["icon_image_id"];
            ModelId = (string)param["model_id"];
            SymmetryFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["symmetry_flg"]);
            // Sub ids are stored as text; conversion to int happens only in their accessor
            // methods.
            SubModelId = (string)param["sub_model_id"];
            SubMaterialId = (string)param["sub_material_id"];
            WeaponType = ModelsUtil.ModelsHelper.ToInt64((string)param["weapon_type"]);
            LocatePoint = ModelsUtil.ModelsHelper.ToInt64((string)param["locate_point"]);
            HeadVisible = ModelsUtil.ModelsHelper.ToInt64((string)param["head_visible"]);
            // Unlike the sub material id, material_id is converted to long at load time.
            MaterialId = ModelsUtil.ModelsHelper.ToInt64((string)param["material_id"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Set last through the setter, refreshing the cached DateTime when this column's
            // string differs from the current one.
            UpdateDate = (string)param["update_date"];
        }
    }
}
