/*
 * Carries one row of the guide_voice master table as ten string properties and moves it between
 * three shapes. The static factory reads a generic dictionary, and deserialize reads a Hashtable.
 * serialize produces the Column list that the base class consumes, and createTable produces a
 * dictionary the factory can read back. Adding a column means adding a property and the same key
 * string to the factory, setSchema, serialize, deserialize and createTable.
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
  /// Values such as weight and timing are stored as text, not numbers, so a sum or comparison over
  /// weights needs parsing first.
  /// </summary>
  public class GuideVoice : ModelBaseForMaster
  {
    public GuideVoice() { }

    public override string TableName
    {
      get { return "guide_voice"; }
    }

    /// <summary>
    /// A compile-time copy of the string returned by TableName, so code can name the table without
    /// creating an instance; keep both in step.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "guide_voice";
    }

    public string Id { get; set; }

    public string PlayScene { get; set; }

    public string Timing { get; set; }

    public string Weight { get; set; }

    public string VoiceId { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public string DeleteFlg { get; set; }

    public string InsertDate { get; set; }

    public string UpdateDate { get; set; }

    /// <summary>
    /// Each key is looked up through ModelsHelper.TryGetValue and the result is converted with
    /// Convert.ToString. A numeric weight of 5 therefore arrives as "5", where the casts in
    /// deserialize would throw.
    /// </summary>
    public static GuideVoice createGuideVoice(System.Collections.Generic.IDictionary<string, object> param)
    {
      Model.Master.GuideVoice tmp = new Model.Master.GuideVoice();
      tmp.Id = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "id"));
      tmp.PlayScene = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "play_scene"));
      tmp.Timing = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "timing"));
      tmp.Weight = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "weight"));
      tmp.VoiceId = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "voice_id"));
      tmp.StartDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "start_date"));
      tmp.EndDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "end_date"));
      tmp.DeleteFlg = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "delete_flg"));
      tmp.InsertDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "insert_date"));
      tmp.UpdateDate = Convert.ToString(ModelsUtil.ModelsHelper.TryGetValue(param, "update_date"));
      return tmp;
    }

    /// <summary>
    /// Ignores the list it receives and passes its own ten-column list to the base class. All types
    /// are TEXT, and id is the only column marked Primary_Key.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> columns = new List<Schema>();
      columns.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      columns.Add(new Schema("TEXT", "play_scene"));
      columns.Add(new Schema("TEXT", "timing"));
      columns.Add(new Schema("TEXT", "weight"));
      columns.Add(new Schema("TEXT", "voice_id"));
      columns.Add(new Schema("TEXT", "start_date"));
      columns.Add(new Schema("TEXT", "end_date"));
      columns.Add(new Schema("TEXT", "delete_flg"));
      columns.Add(new Schema("TEXT", "insert_date"));
      columns.Add(new Schema("TEXT", "update_date"));
      base.setSchema(columns);
    }

    /// <summary>
    /// Every Column gets ConditionType.None and ConjuctionType.None; the list follows setSchema's
    /// column order before base.serialize turns it into the result.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> columns = new List<Column>();
      columns.Add(new Column("id", this.Id, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("play_scene", this.PlayScene, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("timing", this.Timing, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("weight", this.Weight, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("voice_id", this.VoiceId, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("start_date", this.StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("end_date", this.EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("delete_flg", this.DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("insert_date", this.InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      columns.Add(new Column("update_date", this.UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(columns);
    }

    /// <summary>
    /// base.deserialize sees the Hashtable first, then each property is cast from it. An absent key
    /// gives null, and a value that is not a string throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      this.Id = (System.String)param["id"];
      this.PlayScene = (System.String)param["play_scene"];
      this.Timing = (System.String)param["timing"];
      this.Weight = (System.String)param["weight"];
      this.VoiceId = (System.String)param["voice_id"];
      this.StartDate = (System.String)param["start_date"];
      this.EndDate = (System.String)param["end_date"];
      this.DeleteFlg = (System.String)param["delete_flg"];
      this.InsertDate = (System.String)param["insert_date"];
      this.UpdateDate = (System.String)param["update_date"];

    }

    /// <summary>
    /// Builds a fresh dictionary each time, so the caller may change it without touching this
    /// object. Because Add rejects a duplicate key, every name must appear once.
    /// </summary>
    public Dictionary<string, object> createTable()
    {
      Dictionary<string, object> tmp = new Dictionary<string, object>();
      tmp.Add("id", this.Id);
      tmp.Add("play_scene", this.PlayScene);
      tmp.Add("timing", this.Timing);
      tmp.Add("weight", this.Weight);
      tmp.Add("voice_id", this.VoiceId);
      tmp.Add("start_date", this.StartDate);
      tmp.Add("end_date", this.EndDate);
      tmp.Add("delete_flg", this.DeleteFlg);
      tmp.Add("insert_date", this.InsertDate);
      tmp.Add("update_date", this.UpdateDate);
      return tmp;
    }
  }
}
