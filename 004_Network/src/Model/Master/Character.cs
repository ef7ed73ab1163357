/*
 * Moves one row of the character master table between a dictionary (createCharacter), the storage
 * schema and column list (setSchema, serialize), a Hashtable read back from storage (deserialize),
 * and a new dictionary (createTable). Its fourteen fields are all strings, including ids and group
 * numbers. Every method uses the same snake_case keys in the same order, and only id carries the
 * primary key attribute.
 */
using UnityLibs;
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model.Master
{
public class Character : ModelBaseForMaster
{
    public Character()
    {
    }

    /// <summary>
    /// Returns the same literal as Constants.TableName, so the two must be changed together.
    /// </summary>
    public override string TableName
    {
        get
        {
            return "character";
        }
    }
    public static class Constants
    {
        public const string TableName = "character";
    }
    public string Id { get; set; }
    public string Name { get; set; }
    public string Caption { get; set; }
    public string FriendlyExpGroupNo { get; set; }
    public string QuestCategoryId { get; set; }
    public string PersonalityId { get; set; }
    public string CrosstalkGroupNo { get; set; }
    public string IconImageId { get; set; }
    /// <summary>
    /// ModelId and CharacterModelId are separate columns, model_id and character_model_id, mapped
    /// independently in each method. Swapping the pair in one method would mix them up in that form
    /// only, with no error.
    /// </summary>
    public string ModelId { get; set; }
    public string CharacterModelId { get; set; }
    public string CtrId { get; set; }
    public string DeleteFlg { get; set; }
    public string InsertDate { get; set; }
    public string UpdateDate { get; set; }

    /// <summary>
    /// Reads each key through ModelsHelper.TryGetValue and Convert.ToString. An integer
    /// personality_id of 7 becomes "7", and a null becomes an empty string, so a field built here
    /// is never null even where the lookup returned null.
    /// </summary>
    public static Character createCharacter( IDictionary<string, object> param) {
        Character mCharacter = new Character();
        mCharacter.Id = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "id"));
        mCharacter.Name = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "name"));
        mCharacter.Caption = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "caption"));
        mCharacter.FriendlyExpGroupNo = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "friendly_exp_group_no"));
        mCharacter.QuestCategoryId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "quest_category_id"));
        mCharacter.PersonalityId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "personality_id"));
        mCharacter.CrosstalkGroupNo = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "crosstalk_group_no"));
        mCharacter.IconImageId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "icon_image_id"));
        mCharacter.ModelId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "model_id"));
        mCharacter.CharacterModelId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "character_model_id"));
        mCharacter.CtrId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "ctr_id"));
        mCharacter.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "delete_flg"));
        mCharacter.InsertDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "insert_date"));
        mCharacter.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "update_date"));
        return mCharacter;
    }
    /// <summary>
    /// Declares fourteen TEXT columns in the order serialize writes them, with id as primary key,
    /// and passes them to the base.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
        List<Schema> param = new List<Schema>();
        param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        param.Add(new Schema("TEXT", "name"));
        param.Add(new Schema("TEXT", "caption"));
        param.Add(new Schema("TEXT", "friendly_exp_group_no"));
        param.Add(new Schema("TEXT", "quest_category_id"));
        param.Add(new Schema("TEXT", "personality_id"));
        param.Add(new Schema("TEXT", "crosstalk_group_no"));
        param.Add(new Schema("TEXT", "icon_image_id"));
        param.Add(new Schema("TEXT", "model_id"));
        param.Add(new Schema("TEXT", "character_model_id"));
        param.Add(new Schema("TEXT", "ctr_id"));
        param.Add(new Schema("TEXT", "delete_flg"));
        param.Add(new Schema("TEXT", "insert_date"));
        param.Add(new Schema("TEXT", "update_date"));
        base.setSchema(param);
    }
    /// <summary>
    /// Emits one Column per property, including nulls, and returns what base.serialize gives back
    /// for that list.
    /// </summary>
    public override List<Column> serialize()
    {
        List<Column> param = new List<Column>();
        param.Add(new Column("id", Id));
        param.Add(new Column("name", Name));
        param.Add(new Column("caption", Caption));
        param.Add(new Column("friendly_exp_group_no", FriendlyExpGroupNo));
        param.Add(new Column("quest_category_id", QuestCategoryId));
        param.Add(new Column("personality_id", PersonalityId));
        param.Add(new Column("crosstalk_group_no", CrosstalkGroupNo));
        param.Add(new Column("icon_image_id", IconImageId));
        param.Add(new Column("model_id", ModelId));
        param.Add(new Column("character_model_id", CharacterModelId));
        param.Add(new Column("ctr_id", CtrId));
        param.Add(new Column("delete_flg", DeleteFlg));
        param.Add(new Column("insert_date", InsertDate));
        param.Add(new Column("update_date", UpdateDate));
        return base.serialize(param);
    }

    /// <summary>
    /// Restores base fields before the character fields. A missing key leaves null, and a
    /// non-string value throws InvalidCastException at its cast, so the assignments after it do not
    /// run.
    /// </summary>
    public override void deserialize(Hashtable param) {
        base.deserialize (param);
        Id = (string)param["id"];
        Name = (string)param["name"];
        Caption = (string)param["caption"];
        FriendlyExpGroupNo = (string)param["friendly_exp_group_no"];
        QuestCategoryId = (string)param["quest_category_id"];
        PersonalityId = (string)param["personality_id"];
        CrosstalkGroupNo = (string)param["crosstalk_group_no"];
        IconImageId = (string)param["icon_image_id"];
        ModelId = (string)param["model_id"];
        CharacterModelId = (string)param["character_model_id"];
        CtrId = (string)param["ctr_id"];
        DeleteFlg = (string)param["delete_flg"];
        InsertDate = (string)param["insert_date"];
        UpdateDate = (string)param["update_date"];
    }

    /// <summary>
    /// Creates a new dictionary per call with the keys createCharacter reads. Add cannot collide
    /// because each key literal appears once.
    /// </summary>
    public Dictionary<string, object> createTable() {
        Dictionary<string, object> results = new Dictionary<string, object>();
        results.Add("id", Id);
        results.Add("name", Name);
        results.Add("caption", Caption);
        results.Add("friendly_exp_group_no", FriendlyExpGroupNo);
        results.Add("quest_category_id", QuestCategoryId);
        results.Add("personality_id", PersonalityId);
        results.Add("crosstalk_group_no", CrosstalkGroupNo);
        results.Add("icon_image_id", IconImageId);
        results.Add("model_id", ModelId);
        results.Add("character_model_id", CharacterModelId);
        results.Add("ctr_id", CtrId);
        results.Add("delete_flg", DeleteFlg);
        results.Add("insert_date", InsertDate);
        results.Add("update_date", UpdateDate);
        return results;
    }
}
}
