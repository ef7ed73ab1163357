/*
 * Carries one boost_event row, whose six string fields include event_id and boost_id. It converts
 * the row between a dictionary (createBoostEvent), the storage schema and column list (setSchema,
 * serialize), a Hashtable read from storage (deserialize), and a new dictionary (createTable).
 * Each method uses the same snake_case keys, so a new field must be added to all of them.
 */
using UnityLibs;
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Model.Master
{
public class BoostEvent : ModelBaseForMaster
{
    public BoostEvent()
    {
    }

    /// <summary>
    /// Kept equal to Constants.TableName, which holds the same literal for use without an instance.
    /// </summary>
    public override string TableName
    {
        get
        {
            return "boost_event";
        }
    }
    public static class Constants
    {
        public const string TableName = "boost_event";
    }
    public string Id { get; set; }
    public string EventId { get; set; }
    public string BoostId { get; set; }
    public string DeleteFlg { get; set; }
    public string InsertDate { get; set; }
    public string UpdateDate { get; set; }

    /// <summary>
    /// Passes each value through Convert.ToString, so an integer event_id of 12 becomes "12" and a
    /// null becomes an empty string.
    /// </summary>
    public static BoostEvent createBoostEvent( IDictionary<string, object> param) {
        BoostEvent mBoostEvent = new BoostEvent();
        mBoostEvent.Id = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "id"));
        mBoostEvent.EventId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "event_id"));
        mBoostEvent.BoostId = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "boost_id"));
        mBoostEvent.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "delete_flg"));
        mBoostEvent.InsertDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "insert_date"));
        mBoostEvent.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue< string , object >(param, "update_date"));
        return mBoostEvent;
    }
    /// <summary>
    /// Declares six TEXT columns with only id as primary key; event_id and boost_id are plain
    /// columns with no attribute.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
        List<Schema> param = new List<Schema>();
        param.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
        param.Add(new Schema("TEXT", "event_id"));
        param.Add(new Schema("TEXT", "boost_id"));
        param.Add(new Schema("TEXT", "delete_flg"));
        param.Add(new Schema("TEXT", "insert_date"));
        param.Add(new Schema("TEXT", "update_date"));
        base.setSchema(param);
    }
    public override List<Column> serialize()
    {
        List<Column> param = new List<Column>();
        param.Add(new Column("id", Id));
        param.Add(new Column("event_id", EventId));
        param.Add(new Column("boost_id", BoostId));
        param.Add(new Column("delete_flg", DeleteFlg));
        param.Add(new Column("insert_date", InsertDate));
        param.Add(new Column("update_date", UpdateDate));
        return base.serialize(param);
    }

    /// <summary>
    /// Entries must already be strings. A boxed integer would make its cast throw, and a missing
    /// key sets the field to null.
    /// </summary>
    public override void deserialize(Hashtable param) {
        base.deserialize (param);
        Id = (string)param["id"];
        EventId = (string)param["event_id"];
        BoostId = (string)param["boost_id"];
        DeleteFlg = (string)param["delete_flg"];
        InsertDate = (string)param["insert_date"];
        UpdateDate = (string)param["update_date"];
    }

    /// <summary>
    /// Uses the same keys the factory reads, so the output can be fed back to createBoostEvent.
    /// </summary>
    public Dictionary<string, object> createTable() {
        Dictionary<string, object> results = new Dictionary<string, object>();
        results.Add("id", Id);
        results.Add("event_id", EventId);
        results.Add("boost_id", BoostId);
        results.Add("delete_flg", DeleteFlg);
        results.Add("insert_date", InsertDate);
        results.Add("update_date", UpdateDate);
        return results;
    }
}
}
