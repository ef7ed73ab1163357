/*
 * Maps one row of the equipment master table between four shapes: a loose dictionary read by
 * createEquipment, the column list handed to the base class by serialize, a Hashtable read back in
 * deserialize, and a plain dictionary built by createTable. Every value is held as a string in one
 * of 45 properties, even values that look numeric. Each shape uses the same snake_case key for a
 * property, for example MaxHp and "max_hp". setSchema declares those same keys as TEXT columns
 * with id as primary key, so the schema, both writers and both readers must change together when a
 * column is added, renamed or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    /// <summary>
    /// Overrides TableName, setSchema, serialize and deserialize from ModelBaseForMaster, and adds
    /// a static factory and a dictionary export of its own; the class does no parsing or checking
    /// of values, so callers convert numbers, flags and dates.
    /// </summary>
    public class Equipment : ModelBaseForMaster
    {        
        /// <summary>
        /// Holds the table name as a compile-time constant so it can be read without an instance,
        /// e.g. Equipment.Constants.TableName, while the TableName property below serves the same
        /// value through the base type.
        /// </summary>
        public static class Constants
        {
            public const string TableName = "equipment";
        }

        /// <summary>
        /// Instance view of the name for code that holds a ModelBaseForMaster; returning the
        /// constant keeps the two sources of the name from drifting apart.
        /// </summary>
        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }
        
        /// <summary>
        /// Primary key column "id" in setSchema; it is kept as a string like every other field, so
        /// ordering by this value as text puts "10" before "9".
        /// </summary>
        public string Id { get; set; }
        public string BookNo { get; set; }
        public string GroupNo { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Rarity { get; set; }
        public string Cost { get; set; }
        public string MaxLevel { get; set; }
        public string Category { get; set; }
        public string Type { get; set; }
        public string Attribute { get; set; }
        public string EquipmentExpGroupNo { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Hp and the stats after it (Atk, Def, Mdef, Speed) each come with a Max counterpart; both
        /// halves are plain strings here and must be parsed by the caller before any arithmetic or
        /// comparison by size.
        /// </summary>
        public string Hp { get; set; }
        public string MaxHp { get; set; }
        public string Atk { get; set; }
        public string MaxAtk { get; set; }
        public string Def { get; set; }
        public string MaxDef { get; set; }
        public string Mdef { get; set; }
        public string MaxMdef { get; set; }
        public string Speed { get; set; }
        public string MaxSpeed { get; set; }
        public string EquipmentOptionId { get; set; }
        public string QuestId { get; set; }
        public string SellPrice { get; set; }
        public string Piece { get; set; }
        public string ComposeExp { get; set; }
        public string CharacterId { get; set; }
        public string CharacterFormId { get; set; }
        public string SkillId { get; set; }
        public string HitCount { get; set; }
        /// <summary>
        /// HideBookFlg, SymmetryFlg and DeleteFlg are stored as raw text; nothing in this class
        /// turns them into booleans, so callers decide which strings count as set.
        /// </summary>
        public string HideBookFlg { get; set; }
        public string IconImageId { get; set; }
        public string ModelId { get; set; }
        public string SymmetryFlg { get; set; }
        public string SubModelId { get; set; }
        public string SubMaterialId { get; set; }
        public string WeaponType { get; set; }
        public string LocatePoint { get; set; }
        public string HeadVisible { get; set; }
        public string MaterialId { get; set; }
        public string DeleteFlg { get; set; }
        /// <summary>
        /// Both date columns are also kept as text, in whatever format the source supplied; no
        /// parsing or time-zone handling happens in this class.
        /// </summary>
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }
        

        /// <summary>
        /// Builds a model from a loosely typed dictionary. Each key is looked up through
        /// ModelsHelper.TryGetValue and the result passed through Convert.ToString, so non-string
        /// values become text, e.g. an int 120 under "hp" gives Hp == "120", and a null result
        /// gives an empty string rather than null. This differs from deserialize, which casts and
        /// keeps nulls.
        /// </summary>
        public static Equipment createEquipment(IDictionary<string, object> param)
        {
            // A fresh instance per call; the dictionary is only read, never stored, so later
            // changes to it do not reach the model.
            Equipment model = new Equipment();
            // Keys here must match the column names in setSchema exactly; a misspelt key does not
            // fail at compile time and simply yields whatever TryGetValue returns for a key that
            // is not present.
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.BookNo = Convert.ToString(ModelsHelper.TryGetValue(param, "book_no"));
            model.GroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "group_no"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            model.Rarity = Convert.ToString(ModelsHelper.TryGetValue(param, "rarity"));
            model.Cost = Convert.ToString(ModelsHelper.TryGetValue(param, "cost"));
            model.MaxLevel = Convert.ToString(ModelsHelper.TryGetValue(param, "max_level"));
            model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            model.Type = Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
            model.Attribute = Convert.ToString(ModelsHelper.TryGetValue(param, "attribute"));
            model.EquipmentExpGroupNo = Convert.ToString(ModelsHelper.TryGetValue(param, "equipment_exp_group_no"));
            model.Gender = Convert.ToString(ModelsHelper.TryGetValue(param, "gender"));
            model.Hp = Convert.ToString(ModelsHelper.TryGetValue(param, "hp"));
            model.MaxHp = Convert.ToString(ModelsHelper.TryGetValue(param, "max_hp"));
            model.Atk = Convert.ToString(ModelsHelper.TryGetValue(param, "atk"));
            model.MaxAtk = Convert.ToString(ModelsHelper.TryGetValue(param, "max_atk"));
            model.Def = Convert.ToString(ModelsHelper.TryGetValue(param, "def"));
            model.MaxDef = Convert.ToString(ModelsHelper.TryGetValue(param, "max_def"));
            model.Mdef = Convert.ToString(ModelsHelper.TryGetValue(param, "mdef"));
            model.MaxMdef = Convert.ToString(ModelsHelper.TryGetValue(param, "max_mdef"));
            model.Speed = Convert.ToString(ModelsHelper.TryGetValue(param, "speed"));
            model.MaxSpeed = Convert.ToString(ModelsHelper.TryGetValue(param, "max_speed"));
            model.EquipmentOptionId = Convert.ToString(ModelsHelper.TryGetValue(param, "equipment_option_id"));
            model.QuestId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_id"));
            model.SellPrice = Convert.ToString(ModelsHelper.TryGetValue(param, "sell_price"));
            model.Piece = Convert.ToString(ModelsHelper.TryGetValue(param, "piece"));
            model.ComposeExp = Convert.ToString(ModelsHelper.TryGetValue(param, "compose_exp"));
            model.CharacterId = Convert.ToString(ModelsHelper.TryGetValue(param, "character_id"));
            model.CharacterFormId = Convert.ToString(ModelsHelper.TryGetValue(param, "character_form_id"));
            model.SkillId = Convert.ToString(ModelsHelper.TryGetValue(param, "skill_id"));
            model.HitCount = Convert.ToString(ModelsHelper.TryGetValue(param, "hit_count"));
            model.HideBookFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "hide_book_flg"));
            model.IconImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "icon_image_id"));
            model.ModelId = Convert.ToString(ModelsHelper.TryGetValue(param, "model_id"));
            model.SymmetryFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "symmetry_flg"));
            model.SubModelId = Convert.ToString(ModelsHelper.TryGetValue(param, "sub_model_id"));
            model.SubMaterialId = Convert.ToString(ModelsHelper.TryGetValue(param, "sub_material_id"));
            model.WeaponType = Convert.ToString(ModelsHelper.TryGetValue(param, "weapon_type"));
            model.LocatePoint = Convert.ToString(ModelsHelper.TryGetValue(param, "locate_point"));
            model.HeadVisible = Convert.ToString(ModelsHelper.TryGetValue(param, "head_visible"));
            model.MaterialId = Convert.ToString(ModelsHelper.TryGetValue(param, "material_id"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }

        /// <summary>
        /// Declares the table layout and passes it to the base implementation: 45 columns, all of
        /// type TEXT, in the same order as the properties. The list is built anew on each call.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> schema = new List<Schema>();
            // Primary_Key is attached only to id; every other column passes an empty attribute
            // array rather than null.
            schema.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key }));
            schema.Add(new Schema("TEXT", "book_no", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "group_no", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "name", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "caption", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "rarity", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "cost", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_level", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "category", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "type", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "attribute", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "equipment_exp_group_no", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "gender", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "hp", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_hp", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "atk", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_atk", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "def", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_def", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "mdef", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_mdef", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "speed", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "max_speed", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "equipment_option_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "quest_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "sell_price", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "piece", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "compose_exp", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "character_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "character_form_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "skill_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "hit_count", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "hide_book_flg", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "icon_image_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "model_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "symmetry_flg", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "sub_model_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "sub_material_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "weapon_type", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "locate_point", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "head_visible", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "material_id", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "delete_flg", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "insert_date", new Schema.Attribute[] { }));
            schema.Add(new Schema("TEXT", "update_date", new Schema.Attribute[] { }));
            // The override ends in base.setSchema, so the base class receives exactly the list
            // built here, names and types included.
            base.setSchema(schema);
        }

        /// <summary>
        /// Turns the current property values into Column name/value pairs in schema order and
        /// returns whatever the base serialize builds from them. Null properties are passed on as
        /// null values; no conversion or defaulting is done here.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> columns = new List<Column>();
            // Each column name must equal the one declared in setSchema and read in deserialize,
            // or a value written under one name will not be found under the other.
            columns.Add(new Column("id", Id));
            columns.Add(new Column("book_no", BookNo));
            columns.Add(new Column("group_no", GroupNo));
            columns.Add(new Column("name", Name));
            columns.Add(new Column("caption", Caption));
            columns.Add(new Column("rarity", Rarity));
            columns.Add(new Column("cost", Cost));
            columns.Add(new Column("max_level", MaxLevel));
            columns.Add(new Column("category", Category));
            columns.Add(new Column("type", Type));
            columns.Add(new Column("attribute", Attribute));
            columns.Add(new Column("equipment_exp_group_no", EquipmentExpGroupNo));
            columns.Add(new Column("gender", Gender));
            columns.Add(new Column("hp", Hp));
            columns.Add(new Column("max_hp", MaxHp));
            columns.Add(new Column("atk", Atk));
            columns.Add(new Column("max_atk", MaxAtk));
            columns.Add(new Column("def", Def));
            columns.Add(new Column("max_def", MaxDef));
            columns.Add(new Column("mdef", Mdef));
            columns.Add(new Column("max_mdef", MaxMdef));
            columns.Add(new Column("speed", Speed));
            columns.Add(new Column("max_speed", MaxSpeed));
            columns.Add(new Column("equipment_option_id", EquipmentOptionId));
            columns.Add(new Column("quest_id", QuestId));
            columns.Add(new Column("sell_price", SellPrice));
            columns.Add(new Column("piece", Piece));
            columns.Add(new Column("compose_exp", ComposeExp));
            columns.Add(new Column("character_id", CharacterId));
            columns.Add(new Column("character_form_id", CharacterFormId));
            columns.Add(new Column("skill_id", SkillId));
            columns.Add(new Column("hit_count", HitCount));
            columns.Add(new Column("hide_book_flg", HideBookFlg));
            columns.Add(new Column("icon_image_id", IconImageId));
            columns.Add(new Column("model_id", ModelId));
            columns.Add(new Column("symmetry_flg", SymmetryFlg));
            columns.Add(new Column("sub_model_id", SubModelId));
            columns.Add(new Column("sub_material_id", SubMaterialId));
            columns.Add(new Column("weapon_type", WeaponType));
            columns.Add(new Column("locate_point", LocatePoint));
            columns.Add(new Column("head_visible", HeadVisible));
            columns.Add(new Column("material_id", MaterialId));
            columns.Add(new Column("delete_flg", DeleteFlg));
            columns.Add(new Column("insert_date", InsertDate));
            columns.Add(new Column("update_date", UpdateDate));
            // The result comes from base.serialize(columns), not the local list itself, so what
            // callers receive is decided by the base class.
            return base.serialize(columns);
        }

        /// <summary>
        /// Fills the properties from a Hashtable, the counterpart of serialize. Every value must be
        /// a string or null: a Hashtable returns null for a missing key, so an absent column leaves
        /// its property null, while a value of any other type, such as a boxed int, makes the
        /// (string) cast throw InvalidCastException with the earlier properties already
        /// overwritten.
        /// </summary>
        public override void deserialize(Hashtable param){
            // The base call comes first, so whatever the base reads from param is already in place
            // even if a later cast fails.
            base.deserialize(param);
            // Unlike createEquipment, no Convert.ToString is applied, so an empty-string column
            // stays empty and a null stays null.
            Id = (string)param["id"];
            BookNo = (string)param["book_no"];
            GroupNo = (string)param["group_no"];
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            Rarity = (string)param["rarity"];
            Cost = (string)param["cost"];
            MaxLevel = (string)param["max_level"];
            Category = (string)param["category"];
            Type = (string)param["type"];
            Attribute = (string)param["attribute"];
            EquipmentExpGroupNo = (string)param["equipment_exp_group_no"];
            Gender = (string)param["gender"];
            Hp = (string)param["hp"];
            MaxHp = (string)param["max_hp"];
            Atk = (string)param["atk"];
            MaxAtk = (string)param["max_atk"];
            Def = (string)param["def"];
            MaxDef = (string)param["max_def"];
            Mdef = (string)param["mdef"];
            MaxMdef = (string)param["max_mdef"];
            Speed = (string)param["speed"];
            MaxSpeed = (string)param["max_speed"];
            EquipmentOptionId = (string)param["equipment_option_id"];
            QuestId = (string)param["quest_id"];
            SellPrice = (string)param["sell_price"];
            Piece = (string)param["piece"];
            ComposeExp = (string)param["compose_exp"];
            CharacterId = (string)param["character_id"];
            CharacterFormId = (string)param["character_form_id"];
            SkillId = (string)param["skill_id"];
            HitCount = (string)param["hit_count"];
            HideBookFlg = (string)param["hide_book_flg"];
            IconImageId = (string)param["icon_image_id"];
            ModelId = (string)param["model_id"];
            SymmetryFlg = (string)param["symmetry_flg"];
            SubModelId = (string)param["sub_model_id"];
            SubMaterialId = (string)param["sub_material_id"];
            WeaponType = (string)param["weapon_type"];
            LocatePoint = (string)param["locate_point"];
            HeadVisible = (string)param["head_visible"];
            MaterialId = (string)param["material_id"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
            
        }

        /// <summary>
        /// Copies the properties into a new Dictionary keyed by the same snake_case names; the keys
        /// match the ones createEquipment reads, so the result can be handed to it to build another
        /// model.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            // Dictionary.Add throws ArgumentException on a repeated key, so each name may appear
            // only once in this list; null values are allowed and stored as null.
            param.Add("id", Id);
            param.Add("book_no", BookNo);
            param.Add("group_no", GroupNo);
            param.Add("name", Name);
            param.Add("caption", Caption);
            param.Add("rarity", Rarity);
            param.Add("cost", Cost);
            param.Add("max_level", MaxLevel);
            param.Add("category", Category);
            param.Add("type", Type);
            param.Add("attribute", Attribute);
            param.Add("equipment_exp_group_no", EquipmentExpGroupNo);
            param.Add("gender", Gender);
            param.Add("hp", Hp);
            param.Add("max_hp", MaxHp);
            param.Add("atk", Atk);
            param.Add("max_atk", MaxAtk);
            param.Add("def", Def);
            param.Add("max_def", MaxDef);
            param.Add("mdef", Mdef);
            param.Add("max_mdef", MaxMdef);
            param.Add("speed", Speed);
            param.Add("max_speed", MaxSpeed);
            param.Add("equipment_option_id", EquipmentOptionId);
            param.Add("quest_id", QuestId);
            param.Add("sell_price", SellPrice);
            param.Add("piece", Piece);
            param.Add("compose_exp", ComposeExp);
            param.Add("character_id", CharacterId);
            param.Add("character_form_id", CharacterFormId);
            param.Add("skill_id", SkillId);
            param.Add("hit_count", HitCount);
            param.Add("hide_book_flg", HideBookFlg);
            param.Add("icon_image_id", IconImageId);
            param.Add("model_id", ModelId);
            param.Add("symmetry_flg", SymmetryFlg);
            param.Add("sub_model_id", SubModelId);
            param.Add("sub_material_id", SubMaterialId);
            param.Add("weapon_type", WeaponType);
            param.Add("locate_point", LocatePoint);
            param.Add("head_visible", HeadVisible);
            param.Add("material_id", MaterialId);
            param.Add("delete_flg", DeleteFlg);
            param.Add("insert_date", InsertDate);
            param.Add("update_date", UpdateDate);
            // The dictionary is created per call, so the caller may change it without affecting
            // the model; the string values themselves are immutable.
            return param;
        }

    }
}
