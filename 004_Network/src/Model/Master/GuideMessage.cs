/*
 * Maps one row of the guide_message master table to an object with eleven text properties and back
 * again. Rows come in through the static factory, which converts values from a generic dictionary,
 * or through deserialize, which casts values from a Hashtable. They go out through serialize as a
 * Column list for the base class, or through createTable as a plain dictionary. setSchema declares
 * the same eleven column names, so a key string has to match in all five methods for its value to
 * survive a round trip.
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
  /// Every column is held as a string, including the dates, the priority and the delete flag, so
  /// callers must parse a value before comparing it as a number or a time.
  /// </summary>
  public class GuideMessage : ModelBaseForMaster
  {
    public GuideMessage() { }

    public override string TableName
    {
      get { return "guide_message"; }
    }

    /// <summary>
    /// Holds the same name as the TableName override and can be used without an instance, so the
    /// two literals have to stay equal.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "guide_message";
    }

    public string Id { get; set; }

    public string DisplayScene { get; set; }

    public string Words { get; set; }

    public string Priority { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string VoiceId { get; set; }

    public string VoicePlayTiming { get; set; }

    public string DeleteFlg { get; set; }

    public string InsertDate { get; set; }

    public string UpdateDate { get; set; }

    /// <summary>
    /// Builds a new instance from any IDictionary&lt;string, object&gt;, including the one
    /// createTable returns. Each value goes through ModelsHelper.TryGetValue and then
    /// Convert.ToString, so a non-string value such as the number 3 becomes the text "3" rather
    /// than failing the way a cast would.
    /// </summary>
    public static GuideMessage createGuideMessage(System.Collections.Generic.IDictionary<string, object> param)
    {
      Model.Master.GuideMessage tmp = new Model.Master.GuideMessage();
      tmp.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
      tmp.DisplayScene = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "display_scene"));
      tmp.Words = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "words"));
      tmp.Priority = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "priority"));
      tmp.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "start_date"));
      tmp.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "end_date"));
      tmp.VoiceId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "voice_id"));
      tmp.VoicePlayTiming = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "voice_play_timing"));
      tmp.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
      tmp.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
      tmp.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
      return tmp;
    }

    /// <summary>
    /// The Param argument is not read; the column list is built here and handed to base.setSchema.
    /// Every column is TEXT, and only id carries the Primary_Key attribute.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> columns = new List<Schema>();
      columns.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      columns.Add(new Schema("TEXT", "display_scene"));
      columns.Add(new Schema("TEXT", "words"));
      columns.Add(new Schema("TEXT", "priority"));
      columns.Add(new Schema("TEXT", "start_date"));
      columns.Add(new Schema("TEXT", "end_date"));
      columns.Add(new Schema("TEXT", "voice_id"));
      columns.Add(new Schema("TEXT", "voice_play_timing"));
      columns.Add(new Schema("TEXT", "delete_flg"));
      columns.Add(new Schema("TEXT", "insert_date"));
      columns.Add(new Schema("TEXT", "update_date"));
      base.setSchema(columns);
    }

    /// <summary>
    /// Pairs each column name with the current property value, with both ConditionType and
    /// ConjuctionType set to None, in the same order as setSchema, and returns what base.serialize
    /// builds from that list.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
      columns.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("display_scene", this.DisplayScene, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("words", this.Words, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("priority", this.Priority, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("start_date", this.StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("end_date", this.EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("voice_id", this.VoiceId, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("voice_play_timing", this.VoicePlayTiming, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(columns);
    }

    /// <summary>
    /// Unlike the factory, this method casts directly. A missing key leaves the property null,
    /// because the Hashtable indexer returns null, while a non-string value such as a boxed integer
    /// throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      this.Id = (System.String)param["id"];
      this.DisplayScene = (System.String)param["display_scene"];
      this.Words = (System.String)param["words"];
      this.Priority = (System.String)param["priority"];
      this.StartDate = (System.String)param["start_date"];
      this.EndDate = (System.String)param["end_date"];
      this.VoiceId = (System.String)param["voice_id"];
      this.VoicePlayTiming = (System.String)param["voice_play_timing"];
      this.DeleteFlg = (System.String)param["delete_flg"];
      this.InsertDate = (System.String)param["insert_date"];
      this.UpdateDate = (System.String)param["update_date"];

    }

    /// <summary>
    /// Returns a new dictionary on each call, keyed by the same names as setSchema, and stores null
    /// properties as null values. Dictionary.Add throws on a repeated key, so each column name may
    /// be added only once.
    /// </summary>
    public Dictionary<string, object> createTable()
    {
      Dictionary<string, object> tmp = new Dictionary<string, object>();
      tmp.Add("id", this.Id);
      tmp.Add("display_scene", this.DisplayScene);
      tmp.Add("words", this.Words);
      tmp.Add("priority", this.Priority);
      tmp.Add("start_date", this.StartDate);
      tmp.Add("end_date", this.EndDate);
      tmp.Add("voice_id", this.VoiceId);
      tmp.Add("voice_play_timing", this.VoicePlayTiming);
      tmp.Add("delete_flg", this.DeleteFlg);
      tmp.Add("insert_date", this.InsertDate);
      tmp.Add("update_date", this.UpdateDate);
      return tmp;
    }
  }
}
