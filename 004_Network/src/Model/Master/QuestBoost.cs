/*
 * Describes one quest_boost master row and moves it between three forms: a dictionary from the
 * network, a list of Column values for storage, and a Hashtable read back from storage.
 * createQuestBoost builds an instance from the dictionary, serialize emits the columns, and
 * deserialize restores the fields after the base class has read its own part. Every field is a
 * string, and setSchema declares each column as TEXT with id as primary key. Constants.TableName
 * repeats the table name for code that has no instance.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;

  /// <summary>
  /// Every field stays a string here; typed conversion, where needed, is left to other code.
  /// </summary>
  public class QuestBoost : ModelBaseForMaster
  {
    public string Id;
    public string QuestCategoryId;
    public string BoostType;
    public string Value;
    public string StartDate;
    public string EndDate;
    public string DeleteFlg;
    public string InsertDate;
    public string UpdateDate;

    public QuestBoost()
    {
    }
    /// <summary>
    /// Must stay equal to Constants.TableName, because instance code and static code each use their
    /// own copy of the name.
    /// </summary>
    public override string TableName { get { return "quest_boost"; } }
    /// <summary>
    /// Every value found by ModelsHelper.TryGetValue goes through Convert.ToString, so numbers or
    /// other objects in the dictionary become their string form rather than failing a cast.
    /// </summary>
    public static QuestBoost createQuestBoost(IDictionary<string, object> param)
    {
      QuestBoost result = new QuestBoost();
      result.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
      result.QuestCategoryId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_category_id"));
      result.BoostType = Convert.ToString(ModelsHelper.TryGetValue(param, "boost_type"));
      result.Value = Convert.ToString(ModelsHelper.TryGetValue(param, "value"));
      result.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
      result.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
      result.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
      result.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
      result.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
      return result;
    }
    /// <summary>
    /// Builds its own column list and passes it to base.setSchema; the column names here must match
    /// the keys used by serialize, deserialize and createQuestBoost.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> Schemas = new List<Schema>();
      // Only id carries Primary_Key, so the row is identified by id alone.
      Schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      Schemas.Add(new Schema("TEXT", "quest_category_id"));
      Schemas.Add(new Schema("TEXT", "boost_type"));
      Schemas.Add(new Schema("TEXT", "value"));
      Schemas.Add(new Schema("TEXT", "start_date"));
      Schemas.Add(new Schema("TEXT", "end_date"));
      Schemas.Add(new Schema("TEXT", "delete_flg"));
      Schemas.Add(new Schema("TEXT", "insert_date"));
      Schemas.Add(new Schema("TEXT", "update_date"));
      base.setSchema(Schemas);
    }

    /// <summary>
    /// Emits the columns in schema order, each with ConditionType.None and ConjuctionType.None, and
    /// lets base.serialize produce the result list.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> SerializedModel = new List<Column>();
      SerializedModel.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("quest_category_id", QuestCategoryId, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("boost_type", BoostType, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("value", Value, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("start_date", StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("end_date", EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(SerializedModel);
    }
    /// <summary>
    /// base.deserialize runs first, then each field is cast from the Hashtable; a missing key gives
    /// null, and a non-string value throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      Id = (string)param["id"];
      QuestCategoryId = (string)param["quest_category_id"];
      BoostType = (string)param["boost_type"];
      Value = (string)param["value"];
      StartDate = (string)param["start_date"];
      EndDate = (string)param["end_date"];
      DeleteFlg = (string)param["delete_flg"];
      InsertDate = (string)param["insert_date"];
      UpdateDate = (string)param["update_date"];
    }
    /// <summary>
    /// A compile-time copy of the table name for static use, such as building queries without
    /// creating a QuestBoost.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "quest_boost";
    }
  }
}
