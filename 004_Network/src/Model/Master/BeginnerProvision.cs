/*
 * Maps one row of the beginner_provision master table between a loosely typed dictionary
 * (createBeginnerProvision), a storage schema and column list (setSchema, serialize), a Hashtable
 * read back from storage (deserialize), and a fresh dictionary again (createTable). All fourteen
 * fields are strings, and every method uses the same snake_case keys in the same order. A field
 * that is added or renamed must therefore be changed in the properties, the factory, the schema,
 * serialize, deserialize and createTable together. Only id is declared as primary key.
 */
using UnityLibs;
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model.Master
{
public class BeginnerProvision : ModelBaseForMaster
{
    public BeginnerProvision()
    {
    }

    /// <summary>
    /// Overrides the base table name with the same literal that Constants.TableName holds. The
    /// constant can be read without an instance, so changing one literal without the other leaves
    /// them out of step.
    /// </summary>
    public override string TableName
    {
        get
        {
            return "beginner_provision";
        }
    }
    public static class Constants
    {
        public const string TableName = "beginner_provision";
    }
    /// <summary>
    /// Every property is a string, even Count and the two dates, so callers must parse before doing
    /// arithmetic or comparing. For example, a count of 3 from the factory arrives as "3".
    /// </summary>
    public string Id { get; set; }
    public string Type { get; set; }
    public string ObjectId { get; set; }
    public string Count { get; set; }
    public string CharacterFormId { get; set; }
    public string SettingFlg { get; set; }
    public string WeaponEquipmentId { get; set; }
    public string TopsEquipmentId { get; set; }
    public string BottomsEquipmentId { get; set; }
    public string HeadEquipmentId { get; set; }
    public string BackEquipmentId { get; set; }
    public string DeleteFlg { get; set; }
    public string InsertDate { get; set; }
    public string UpdateDate { get; set; }

    /// <summary>
    /// Fetches each key through ModelsHelper.TryGetValue and passes the result through
    /// Convert.ToString. A boxed number such as 5 becomes "5", and a null result becomes an empty
    /// string rather than null. Fields built here can therefore differ from those set by
    /// deserialize, which keeps nulls.
    /// </summary>
    public static BeginnerProvision createBeginnerProvision( IDictionary<string, object> param) {
        BeginnerProvision mBeginnerProvision = new BeginnerProvision();
        mBeginnerProvision.Id = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "id"));
        mBeginnerProvision.Type = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "type"));
        mBeginnerProvision.ObjectId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "object_id"));
        mBeginnerProvision.Count = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "count"));
        mBeginnerProvision.CharacterFormId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "character_form_id"));
        mBeginnerProvision.SettingFlg = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "setting_flg"));
        mBeginnerProvision.WeaponEquipmentId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "weapon_equipment_id"));
        mBeginnerProvision.TopsEquipmentId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "tops_equipment_id"));
        mBeginnerProvision.BottomsEquipmentId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "bottoms_equipment_id"));
        mBeginnerProvision.HeadEquipmentId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "head_equipment_id"));
        mBeginnerProvision.BackEquipmentId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "back_equipment_id"));
        mBeginnerProvision.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "delete_flg"));
        mBeginnerProvision.InsertDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "insert_date"));
        mBeginnerProvision.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "update_date"));
        return mBeginnerProvision;
    }
    /// <summary>
    /// Declares every column as TEXT, with id as primary key, and hands the freshly built list to
    /// the base implementation. The column order matches serialize, deserialize and createTable.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
        List<Schema> param = new List<Schema>();
        param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        param.Add(new Schema("TEXT", "type"));
        param.Add(new Schema("TEXT", "object_id"));
        param.Add(new Schema("TEXT", "count"));
        param.Add(new Schema("TEXT", "character_form_id"));
        param.Add(new Schema("TEXT", "setting_flg"));
        param.Add(new Schema("TEXT", "weapon_equipment_id"));
        param.Add(new Schema("TEXT", "tops_equipment_id"));
        param.Add(new Schema("TEXT", "bottoms_equipment_id"));
        param.Add(new Schema("TEXT", "head_equipment_id"));
        param.Add(new Schema("TEXT", "back_equipment_id"));
        param.Add(new Schema("TEXT", "delete_flg"));
        param.Add(new Schema("TEXT", "insert_date"));
        param.Add(new Schema("TEXT", "update_date"));
        base.setSchema(param);
    }
    /// <summary>
    /// Pairs each column name with the current property value in schema order; null properties are
    /// passed through as null. The base serialize receives the list and its return value is
    /// returned.
    /// </summary>
    public override List<Column> serialize()
    {
        List<Column> param = new List<Column>();
        param.Add(new Column("id", Id));
        param.Add(new Column("type", Type));
        param.Add(new Column("object_id", ObjectId));
        param.Add(new Column("count", Count));
        param.Add(new Column("character_form_id", CharacterFormId));
        param.Add(new Column("setting_flg", SettingFlg));
        param.Add(new Column("weapon_equipment_id", WeaponEquipmentId));
        param.Add(new Column("tops_equipment_id", TopsEquipmentId));
        param.Add(new Column("bottoms_equipment_id", BottomsEquipmentId));
        param.Add(new Column("head_equipment_id", HeadEquipmentId));
        param.Add(new Column("back_equipment_id", BackEquipmentId));
        param.Add(new Column("delete_flg", DeleteFlg));
        param.Add(new Column("insert_date", InsertDate));
        param.Add(new Column("update_date", UpdateDate));
        return base.serialize(param);
    }

    /// <summary>
    /// Restores base state before reading this row's fields. The Hashtable indexer gives null for a
    /// missing key. A stored value that is not a string makes its cast throw InvalidCastException,
    /// leaving the fields after it unchanged.
    /// </summary>
    public override void deserialize(Hashtable param) {
        base.deserialize (param);
        Id = (string)param["id"];
        Type = (string)param["type"];
        ObjectId = (string)param["object_id"];
        Count = (string)param["count"];
        CharacterFormId = (string)param["character_form_id"];
        SettingFlg = (string)param["setting_flg"];
        WeaponEquipmentId = (string)param["weapon_equipment_id"];
        TopsEquipmentId = (string)param["tops_equipment_id"];
        BottomsEquipmentId = (string)param["bottoms_equipment_id"];
        HeadEquipmentId = (string)param["head_equipment_id"];
        BackEquipmentId = (string)param["back_equipment_id"];
        DeleteFlg = (string)param["delete_flg"];
        InsertDate = (string)param["insert_date"];
        UpdateDate = (string)param["update_date"];
    }

    /// <summary>
    /// Builds a new dictionary on each call, keyed by the same names that createBeginnerProvision
    /// reads, so the result can be fed back into that factory. Each key literal appears once, so
    /// Add never meets a duplicate; null values are stored as null.
    /// </summary>
    public Dictionary<string, object> createTable() {
        Dictionary<string, object> results = new Dictionary<string, object>();
        results.Add("id", Id);
        results.Add("type", Type);
        results.Add("object_id", ObjectId);
        results.Add("count", Count);
        results.Add("character_form_id", CharacterFormId);
        results.Add("setting_flg", SettingFlg);
        results.Add("weapon_equipment_id", WeaponEquipmentId);
        results.Add("tops_equipment_id", TopsEquipmentId);
        results.Add("bottoms_equipment_id", BottomsEquipmentId);
        results.Add("head_equipment_id", HeadEquipmentId);
        results.Add("back_equipment_id", BackEquipmentId);
        results.Add("delete_flg", DeleteFlg);
        results.Add("insert_date", InsertDate);
        results.Add("update_date", UpdateDate);
        return results;
    }
}
}
