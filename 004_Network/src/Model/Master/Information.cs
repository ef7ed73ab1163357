/*
 * Holds one row of the information master table, seventeen columns in all, as string properties.
 * The static factory fills an instance from a generic dictionary by converting each value to text,
 * and deserialize fills it from a Hashtable by casting. serialize turns the properties into a
 * Column list for the base class, and createTable turns them into a dictionary that the factory
 * accepts. setSchema declares the columns, so a new column has to be added with the same key
 * string in all five methods and as a property.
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
  /// Every field is a string, including the maintenance and gift date ranges and order_no. Compared
  /// as strings, an order_no of "10" sorts before "9", so numeric ordering needs parsing.
  /// </summary>
  public class Information : ModelBaseForMaster
  {
    public Information() { }

    public override string TableName
    {
      get { return "information"; }
    }

    /// <summary>
    /// Equal to the string returned by TableName, usable where no instance exists; the two have to
    /// be changed together.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "information";
    }

    public string Id { get; set; }

    public string DeviceType { get; set; }

    public string Type { get; set; }

    public string Title { get; set; }

    public string Message { get; set; }

    public string Url { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string NoticeDate { get; set; }

    public string MaintenanceStartDate { get; set; }

    public string MaintenanceEndDate { get; set; }

    public string GiftStartDate { get; set; }

    public string GiftEndDate { get; set; }

    /// <summary>
    /// Stored as text, so any numeric ordering is up to the caller.
    /// </summary>
    public string OrderNo { get; set; }

    public string DeleteFlg { get; set; }

    public string InsertDate { get; set; }

    public string UpdateDate { get; set; }

    /// <summary>
    /// Looks up each of the seventeen keys with ModelsHelper.TryGetValue and converts the result
    /// with Convert.ToString. An order_no given as the number 10 becomes "10", and a dictionary
    /// from createTable maps back onto the same properties.
    /// </summary>
    public static Information createInformation(System.Collections.Generic.IDictionary<string, object> param)
    {
      Model.Master.Information tmp = new Model.Master.Information();
      tmp.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
      tmp.DeviceType = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "device_type"));
      tmp.Type = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "type"));
      tmp.Title = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "title"));
      tmp.Message = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "message"));
      tmp.Url = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "url"));
      tmp.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "start_date"));
      tmp.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "end_date"));
      tmp.NoticeDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "notice_date"));
      // The maintenance and gift windows are separate start and end fields, read independently;
      // nothing here checks that a start comes before its end.
      tmp.MaintenanceStartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "maintenance_start_date"));
      tmp.MaintenanceEndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "maintenance_end_date"));
      tmp.GiftStartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "gift_start_date"));
      tmp.GiftEndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "gift_end_date"));
      tmp.OrderNo = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "order_no"));
      tmp.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
      tmp.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
      tmp.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
      return tmp;
    }

    /// <summary>
    /// The incoming Param list is not consulted. Seventeen TEXT columns are built in property
    /// order, only id carries Primary_Key, and the list goes to base.setSchema.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> columns = new List<Schema>();
      columns.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      columns.Add(new Schema("TEXT", "device_type"));
      columns.Add(new Schema("TEXT", "type"));
      columns.Add(new Schema("TEXT", "title"));
      columns.Add(new Schema("TEXT", "message"));
      columns.Add(new Schema("TEXT", "url"));
      columns.Add(new Schema("TEXT", "start_date"));
      columns.Add(new Schema("TEXT", "end_date"));
      columns.Add(new Schema("TEXT", "notice_date"));
      columns.Add(new Schema("TEXT", "maintenance_start_date"));
      columns.Add(new Schema("TEXT", "maintenance_end_date"));
      columns.Add(new Schema("TEXT", "gift_start_date"));
      columns.Add(new Schema("TEXT", "gift_end_date"));
      columns.Add(new Schema("TEXT", "order_no"));
      columns.Add(new Schema("TEXT", "delete_flg"));
      columns.Add(new Schema("TEXT", "insert_date"));
      columns.Add(new Schema("TEXT", "update_date"));
      base.setSchema(columns);
    }

    /// <summary>
    /// Creates one Column per property, each with ConditionType.None and ConjuctionType.None, in
    /// setSchema's order, and returns base.serialize applied to them.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
      columns.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("device_type", this.DeviceType, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("type", this.Type, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("title", this.Title, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("message", this.Message, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("url", this.Url, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("start_date", this.StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("end_date", this.EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("notice_date", this.NoticeDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("maintenance_start_date", this.MaintenanceStartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("maintenance_end_date", this.MaintenanceEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("gift_start_date", this.GiftStartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("gift_end_date", this.GiftEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("order_no", this.OrderNo, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(columns);
    }

    /// <summary>
    /// After base.deserialize runs, each property is cast straight from the Hashtable. A key that
    /// is not present leaves the property null, and a non-string value, such as order_no stored as
    /// an integer, throws InvalidCastException. This is stricter than the factory's conversion.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      this.Id = (System.String)param["id"];
      this.DeviceType = (System.String)param["device_type"];
      this.Type = (System.String)param["type"];
      this.Title = (System.String)param["title"];
      this.Message = (System.String)param["message"];
      this.Url = (System.String)param["url"];
      this.StartDate = (System.String)param["start_date"];
      this.EndDate = (System.String)param["end_date"];
      this.NoticeDate = (System.String)param["notice_date"];
      this.MaintenanceStartDate = (System.String)param["maintenance_start_date"];
      this.MaintenanceEndDate = (System.String)param["maintenance_end_date"];
      this.GiftStartDate = (System.String)param["gift_start_date"];
      this.GiftEndDate = (System.String)param["gift_end_date"];
      this.OrderNo = (System.String)param["order_no"];
      this.DeleteFlg = (System.String)param["delete_flg"];
      this.InsertDate = (System.String)param["insert_date"];
      this.UpdateDate = (System.String)param["update_date"];

    }

    /// <summary>
    /// Returns a new dictionary keyed by the seventeen column names, with null properties kept as
    /// null values. Since Dictionary.Add throws on a repeated key, each name may appear only once.
    /// </summary>
    public Dictionary<string, object> createTable()
    {
      Dictionary<string, object> tmp = new Dictionary<string, object>();
      tmp.Add("id", this.Id);
      tmp.Add("device_type", this.DeviceType);
      tmp.Add("type", this.Type);
      tmp.Add("title", this.Title);
      tmp.Add("message", this.Message);
      tmp.Add("url", this.Url);
      tmp.Add("start_date", this.StartDate);
      tmp.Add("end_date", this.EndDate);
      tmp.Add("notice_date", this.NoticeDate);
      tmp.Add("maintenance_start_date", this.MaintenanceStartDate);
      tmp.Add("maintenance_end_date", this.MaintenanceEndDate);
      tmp.Add("gift_start_date", this.GiftStartDate);
      tmp.Add("gift_end_date", this.GiftEndDate);
      tmp.Add("order_no", this.OrderNo);
      tmp.Add("delete_flg", this.DeleteFlg);
      tmp.Add("insert_date", this.InsertDate);
      tmp.Add("update_date", this.UpdateDate);
      return tmp;
    }
  }
}
