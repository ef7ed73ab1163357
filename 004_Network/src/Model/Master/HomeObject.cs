/*
 * Represents one row of the home_object master table as ten string properties. A row is filled
 * from a generic dictionary by the static factory or from a Hashtable by deserialize. It is
 * written out through serialize, which hands a Column list to the base class, and through
 * createTable, which returns a dictionary of the same keys. setSchema declares the column set, so
 * its names must match the keys used by the other four methods.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
  /// <summary>
  /// All fields, the URL and object type among them, are kept as plain strings, and nothing here
  /// checks their format.
  /// </summary>
  public class HomeObject : ModelBaseForMaster
  {
    public HomeObject() { }

    public override string TableName
    {
      get { return "home_object"; }
    }

    /// <summary>
    /// The same literal as the TableName override, available as a constant without an instance;
    /// changing one without the other splits the two names.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "home_object";
    }

    public string Id { get; set; }

    public string Name { get; set; }

    public string ResourceId { get; set; }

    public string Url { get; set; }

    public string ObjectType { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string DeleteFlg { get; set; }

    public string InsertDate { get; set; }

    public string UpdateDate { get; set; }

    /// <summary>
    /// Reads each column through ModelsHelper.TryGetValue and passes the result to
    /// Convert.ToString, so an object_type sent as the integer 2 is stored as "2". The input may be
    /// the dictionary createTable returns.
    /// </summary>
    public static HomeObject createHomeObject(System.Collections.Generic.IDictionary<string, object> param)
    {
      Model.Master.HomeObject tmp = new Model.Master.HomeObject();
      tmp.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
      tmp.Name = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "name"));
      tmp.ResourceId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "resource_id"));
      tmp.Url = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "url"));
      tmp.ObjectType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "object_type"));
      tmp.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "start_date"));
      tmp.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "end_date"));
      tmp.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
      tmp.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
      tmp.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
      return tmp;
    }

    /// <summary>
    /// Param is not used; this method supplies its own ten TEXT columns, with the Primary_Key
    /// attribute on id alone, and forwards them to base.setSchema.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> columns = new List<Schema>();
      columns.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      columns.Add(new Schema("TEXT", "name"));
      columns.Add(new Schema("TEXT", "resource_id"));
      columns.Add(new Schema("TEXT", "url"));
      columns.Add(new Schema("TEXT", "object_type"));
      columns.Add(new Schema("TEXT", "start_date"));
      columns.Add(new Schema("TEXT", "end_date"));
      columns.Add(new Schema("TEXT", "delete_flg"));
      columns.Add(new Schema("TEXT", "insert_date"));
      columns.Add(new Schema("TEXT", "update_date"));
      base.setSchema(columns);
    }

    /// <summary>
    /// Wraps each property in a Column with no condition and no conjunction, in the order setSchema
    /// lists them, and returns base.serialize's output.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
      columns.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("name", this.Name, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("resource_id", this.ResourceId, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("url", this.Url, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("object_type", this.ObjectType, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("start_date", this.StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("end_date", this.EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(columns);
    }

    /// <summary>
    /// Direct casts: when a key is missing, the Hashtable yields null and the property becomes
    /// null; a stored number instead of a string throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      this.Id = (System.String)param["id"];
      this.Name = (System.String)param["name"];
      this.ResourceId = (System.String)param["resource_id"];
      this.Url = (System.String)param["url"];
      this.ObjectType = (System.String)param["object_type"];
      this.StartDate = (System.String)param["start_date"];
      this.EndDate = (System.String)param["end_date"];
      this.DeleteFlg = (System.String)param["delete_flg"];
      this.InsertDate = (System.String)param["insert_date"];
      this.UpdateDate = (System.String)param["update_date"];

    }

    /// <summary>
    /// Produces a new dictionary on every call. Null property values are kept as null entries, and
    /// Add would throw if a key were listed twice.
    /// </summary>
    public Dictionary<string, object> createTable()
    {
      Dictionary<string, object> tmp = new Dictionary<string, object>();
      tmp.Add("id", this.Id);
      tmp.Add("name", this.Name);
      tmp.Add("resource_id", this.ResourceId);
      tmp.Add("url", this.Url);
      tmp.Add("object_type", this.ObjectType);
      tmp.Add("start_date", this.StartDate);
      tmp.Add("end_date", this.EndDate);
      tmp.Add("delete_flg", this.DeleteFlg);
      tmp.Add("insert_date", this.InsertDate);
      tmp.Add("update_date", this.UpdateDate);
      return tmp;
    }
  }
}
