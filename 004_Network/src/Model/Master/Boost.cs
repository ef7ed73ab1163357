/*
 * Converts one boost master row between a dictionary (createBoost), a storage schema and column
 * list (setSchema, serialize), a Hashtable read from storage (deserialize), and back to a
 * dictionary (createTable). The twelve fields are all strings under matching snake_case keys in
 * every method, so each change to a field must be repeated across all of them. Id is the only
 * primary key column.
 */
using UnityLibs;
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model.Master
{
public class Boost : ModelBaseForMaster
{
    public Boost()
    {
    }

    /// <summary>
    /// Must return the same literal as Constants.TableName. The nested constant can be read without
    /// a Boost instance, so the two are kept separately and must be edited together.
    /// </summary>
    public override string TableName
    {
        get
        {
            return "boost";
        }
    }
    public static class Constants
    {
        public const string TableName = "boost";
    }
    public string Id { get; set; }
    public string Name { get; set; }
    public string Caption { get; set; }
    public string ShortLabel { get; set; }
    public string BoostType { get; set; }
    /// <summary>
    /// Rate, LimitUserRank and LimitCreateDay are strings like every field, so any numeric
    /// comparison needs a parse first. Compared as strings, "10" orders before "9".
    /// </summary>
    public string Rate { get; set; }
    public string QuestId { get; set; }
    public string LimitUserRank { get; set; }
    public string LimitCreateDay { get; set; }
    public string DeleteFlg { get; set; }
    public string InsertDate { get; set; }
    public string UpdateDate { get; set; }

    /// <summary>
    /// Fills every field through TryGetValue and Convert.ToString. A boxed double rate of 1.5
    /// becomes "1.5" under the current culture, or "1,5" under a comma-decimal culture, and a null
    /// result becomes an empty string.
    /// </summary>
    public static Boost createBoost( IDictionary<string, object> param) {
        Boost mBoost = new Boost();
        mBoost.Id = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "id"));
        mBoost.Name = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "name"));
        mBoost.Caption = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "caption"));
        mBoost.ShortLabel = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "short_label"));
        mBoost.BoostType = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "boost_type"));
        mBoost.Rate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "rate"));
        mBoost.QuestId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "quest_id"));
        mBoost.LimitUserRank = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "limit_user_rank"));
        mBoost.LimitCreateDay = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "limit_create_day"));
        mBoost.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "delete_flg"));
        mBoost.InsertDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "insert_date"));
        mBoost.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "update_date"));
        return mBoost;
    }
    /// <summary>
    /// Uses the same column set and order as serialize and deserialize, all TEXT, with id as
    /// primary key. The list is built here and passed to the base.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
        List<Schema> param = new List<Schema>();
        param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        param.Add(new Schema("TEXT", "name"));
        param.Add(new Schema("TEXT", "caption"));
        param.Add(new Schema("TEXT", "short_label"));
        param.Add(new Schema("TEXT", "boost_type"));
        param.Add(new Schema("TEXT", "rate"));
        param.Add(new Schema("TEXT", "quest_id"));
        param.Add(new Schema("TEXT", "limit_user_rank"));
        param.Add(new Schema("TEXT", "limit_create_day"));
        param.Add(new Schema("TEXT", "delete_flg"));
        param.Add(new Schema("TEXT", "insert_date"));
        param.Add(new Schema("TEXT", "update_date"));
        base.setSchema(param);
    }
    /// <summary>
    /// Produces one Column per field in schema order, including null values, and returns what the
    /// base serialize gives back for that list.
    /// </summary>
    public override List<Column> serialize()
    {
        List<Column> param = new List<Column>();
        param.Add(new Column("id", Id));
        param.Add(new Column("name", Name));
        param.Add(new Column("caption", Caption));
        param.Add(new Column("short_label", ShortLabel));
        param.Add(new Column("boost_type", BoostType));
        param.Add(new Column("rate", Rate));
        param.Add(new Column("quest_id", QuestId));
        param.Add(new Column("limit_user_rank", LimitUserRank));
        param.Add(new Column("limit_create_day", LimitCreateDay));
        param.Add(new Column("delete_flg", DeleteFlg));
        param.Add(new Column("insert_date", InsertDate));
        param.Add(new Column("update_date", UpdateDate));
        return base.serialize(param);
    }

    /// <summary>
    /// Calls the base first, then casts each entry. A missing key sets the field to null, and a
    /// non-string entry throws InvalidCastException at its cast.
    /// </summary>
    public override void deserialize(Hashtable param) {
        base.deserialize (param);
        Id = (string)param["id"];
        Name = (string)param["name"];
        Caption = (string)param["caption"];
        ShortLabel = (string)param["short_label"];
        BoostType = (string)param["boost_type"];
        Rate = (string)param["rate"];
        QuestId = (string)param["quest_id"];
        LimitUserRank = (string)param["limit_user_rank"];
        LimitCreateDay = (string)param["limit_create_day"];
        DeleteFlg = (string)param["delete_flg"];
        InsertDate = (string)param["insert_date"];
        UpdateDate = (string)param["update_date"];
    }

    /// <summary>
    /// Builds a new dictionary with exactly the keys createBoost reads, so its output can be handed
    /// back to that factory.
    /// </summary>
    public Dictionary<string, object> createTable() {
        Dictionary<string, object> results = new Dictionary<string, object>();
        results.Add("id", Id);
        results.Add("name", Name);
        results.Add("caption", Caption);
        results.Add("short_label", ShortLabel);
        results.Add("boost_type", BoostType);
        results.Add("rate", Rate);
        results.Add("quest_id", QuestId);
        results.Add("limit_user_rank", LimitUserRank);
        results.Add("limit_create_day", LimitCreateDay);
        results.Add("delete_flg", DeleteFlg);
        results.Add("insert_date", InsertDate);
        results.Add("update_date", UpdateDate);
        return results;
    }
}
}
