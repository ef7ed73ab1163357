/*
 * Holds one quest_exemption row, linking a quest scene to a condition type and value, a date
 * window and a caption with a priority, all as strings. A row from the network dictionary is built
 * by createQuestExemption; serialize turns the fields into Column values for the local table, and
 * deserialize fills them back from a Hashtable after the base class has read its share. setSchema
 * defines the local table with every column as TEXT and id as primary key. The table name is given
 * twice, by the TableName override and by Constants.TableName, and both must agree.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;

  /// <summary>
  /// The property named ConditionType is a plain string field; inside this class the enum used in
  /// serialize is reached as Column.ConditionType, so the two never clash.
  /// </summary>
  public class QuestExemption : ModelBaseForMaster
  {
    public string Id;
    public string QuestSceneId;
    public string ConditionType;
    public string ConditionValue;
    public string StartDate;
    public string EndDate;
    public string Caption;
    public string CaptionPriority;
    public string DeleteFlg;
    public string InsertDate;
    public string UpdateDate;

    public QuestExemption()
    {
    }
    /// <summary>
    /// Same string as Constants.TableName; changing one without the other would make instance
    /// lookups and static lookups name different tables.
    /// </summary>
    public override string TableName { get { return "quest_exemption"; } }
    /// <summary>
    /// Reads each key through ModelsHelper.TryGetValue and converts the result with
    /// Convert.ToString, so non-string values such as a numeric caption_priority are accepted and
    /// stored as text.
    /// </summary>
    public static QuestExemption createQuestExemption(IDictionary<string, object> param)
    {
      QuestExemption result = new QuestExemption();
      result.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
      result.QuestSceneId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_scene_id"));
      result.ConditionType = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_type"));
      result.ConditionValue = Convert.ToString(ModelsHelper.TryGetValue(param, "condition_value"));
      result.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
      result.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
      result.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
      result.CaptionPriority = Convert.ToString(ModelsHelper.TryGetValue(param, "caption_priority"));
      result.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
      result.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
      result.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
      return result;
    }
    /// <summary>
    /// The eleven columns declared here are the same ones that serialize writes and deserialize
    /// reads, in the same order; adding a field means adding it in all four places,
    /// createQuestExemption included.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> Schemas = new List<Schema>();
      // id is the only primary key column, so two rows with the same id cannot both be kept.
      Schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      Schemas.Add(new Schema("TEXT", "quest_scene_id"));
      Schemas.Add(new Schema("TEXT", "condition_type"));
      Schemas.Add(new Schema("TEXT", "condition_value"));
      Schemas.Add(new Schema("TEXT", "start_date"));
      Schemas.Add(new Schema("TEXT", "end_date"));
      Schemas.Add(new Schema("TEXT", "caption"));
      Schemas.Add(new Schema("TEXT", "caption_priority"));
      Schemas.Add(new Schema("TEXT", "delete_flg"));
      Schemas.Add(new Schema("TEXT", "insert_date"));
      Schemas.Add(new Schema("TEXT", "update_date"));
      base.setSchema(Schemas);
    }

    /// <summary>
    /// Every column is added with no condition and no conjunction, giving a plain list of name and
    /// value pairs that base.serialize finishes.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> SerializedModel = new List<Column>();
      SerializedModel.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("quest_scene_id", QuestSceneId, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("condition_type", ConditionType, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("condition_value", ConditionValue, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("start_date", StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("end_date", EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("caption", Caption, Column.ConditionType.None, Column.ConjuctionType.None));
      // CaptionPriority is written as text like the other columns, so any ordering by it compares
      // strings, not numbers.
      SerializedModel.Add(new Column("caption_priority", CaptionPriority, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(SerializedModel);
    }
    /// <summary>
    /// The base class is given the whole Hashtable before the fields are set from it; a key absent
    /// from the table leaves its field null, while a value of any type other than string throws
    /// InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      Id = (string)param["id"];
      QuestSceneId = (string)param["quest_scene_id"];
      ConditionType = (string)param["condition_type"];
      ConditionValue = (string)param["condition_value"];
      StartDate = (string)param["start_date"];
      EndDate = (string)param["end_date"];
      Caption = (string)param["caption"];
      CaptionPriority = (string)param["caption_priority"];
      DeleteFlg = (string)param["delete_flg"];
      InsertDate = (string)param["insert_date"];
      UpdateDate = (string)param["update_date"];
    }
    /// <summary>
    /// Lets code name the table without an instance; keep it equal to the TableName override.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "quest_exemption";
    }
  }
}
