/*
 * Describes one quest_ranking row: the quest category it ranks, a banner image, and a series of
 * dates for start, a middle end with its reward distribution, final end and display end. Every
 * value, dates included, is kept as a string, and nothing here parses or compares them.
 * createQuestRanking fills an instance from a network dictionary, serialize turns it into Column
 * values for the local table, and deserialize reads those values back from a Hashtable after the
 * base class runs. setSchema declares every column as TEXT with id as primary key, and
 * Constants.TableName gives the table name without an instance.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;

  public class QuestRanking : ModelBaseForMaster
  {
    /// <summary>
    /// Id and the other numeric-looking columns are strings, so parsed ranking reward rows holding
    /// a quest ranking id as a long must convert before comparing.
    /// </summary>
    public string Id;
    public string QuestCategoryId;
    public string StartDate;
    /// <summary>
    /// The dates from StartDate to DisplayEndDate are raw text; any check on their order, such as
    /// MiddleEndDate falling before EndDate, has to be done by code that parses them.
    /// </summary>
    public string MiddleEndDate;
    public string MiddleRewardDistributionDate;
    public string EndDate;
    public string DisplayEndDate;
    public string BannerImageId;
    public string DeleteFlg;
    public string InsertDate;
    public string UpdateDate;

    public QuestRanking()
    {
    }
    /// <summary>
    /// Kept equal to Constants.TableName, so code using an instance and static code name the same
    /// table.
    /// </summary>
    public override string TableName { get { return "quest_ranking"; } }
    /// <summary>
    /// Unlike deserialize, this goes through ModelsHelper.TryGetValue and Convert.ToString, so it
    /// accepts values of any type and turns each into its string form.
    /// </summary>
    public static QuestRanking createQuestRanking(IDictionary<string, object> param)
    {
      QuestRanking result = new QuestRanking();
      result.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
      result.QuestCategoryId = Convert.ToString(ModelsHelper.TryGetValue(param, "quest_category_id"));
      result.StartDate = Convert.ToString(ModelsHelper.TryGetValue(param, "start_date"));
      result.MiddleEndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "middle_end_date"));
      result.MiddleRewardDistributionDate = Convert.ToString(ModelsHelper.TryGetValue(param, "middle_reward_distribution_date"));
      result.EndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "end_date"));
      result.DisplayEndDate = Convert.ToString(ModelsHelper.TryGetValue(param, "display_end_date"));
      result.BannerImageId = Convert.ToString(ModelsHelper.TryGetValue(param, "banner_image_id"));
      result.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
      result.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
      result.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
      return result;
    }
    /// <summary>
    /// The column list here sets the layout of the local table, so a field added to the class needs
    /// an entry here as well as in serialize, deserialize and createQuestRanking, under the same
    /// snake_case name.
    /// </summary>
    protected override void setSchema(List<Schema> Param)
    {
      List<Schema> Schemas = new List<Schema>();
      // id is the sole primary key, so rows are told apart by id alone.
      Schemas.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
      Schemas.Add(new Schema("TEXT", "quest_category_id"));
      Schemas.Add(new Schema("TEXT", "start_date"));
      Schemas.Add(new Schema("TEXT", "middle_end_date"));
      Schemas.Add(new Schema("TEXT", "middle_reward_distribution_date"));
      Schemas.Add(new Schema("TEXT", "end_date"));
      Schemas.Add(new Schema("TEXT", "display_end_date"));
      Schemas.Add(new Schema("TEXT", "banner_image_id"));
      Schemas.Add(new Schema("TEXT", "delete_flg"));
      Schemas.Add(new Schema("TEXT", "insert_date"));
      Schemas.Add(new Schema("TEXT", "update_date"));
      base.setSchema(Schemas);
    }

    /// <summary>
    /// Columns are listed in the same order as the schema, each marked ConditionType.None and
    /// ConjuctionType.None so that base.serialize sees plain values with no query conditions.
    /// </summary>
    public override List<Column> serialize()
    {
      List<Column> SerializedModel = new List<Column>();
      SerializedModel.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("quest_category_id", QuestCategoryId, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("start_date", StartDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("middle_end_date", MiddleEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("middle_reward_distribution_date", MiddleRewardDistributionDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("end_date", EndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("display_end_date", DisplayEndDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("banner_image_id", BannerImageId, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
      SerializedModel.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
      return base.serialize(SerializedModel);
    }
    /// <summary>
    /// base.deserialize gets the Hashtable first; each field is then a direct string cast, so a
    /// missing key yields null and a boxed non-string value throws InvalidCastException.
    /// </summary>
    public override void deserialize(Hashtable param)
    {
      base.deserialize(param);
      Id = (string)param["id"];
      QuestCategoryId = (string)param["quest_category_id"];
      StartDate = (string)param["start_date"];
      MiddleEndDate = (string)param["middle_end_date"];
      MiddleRewardDistributionDate = (string)param["middle_reward_distribution_date"];
      EndDate = (string)param["end_date"];
      DisplayEndDate = (string)param["display_end_date"];
      BannerImageId = (string)param["banner_image_id"];
      DeleteFlg = (string)param["delete_flg"];
      InsertDate = (string)param["insert_date"];
      UpdateDate = (string)param["update_date"];
    }
    /// <summary>
    /// A constant copy of the table name, usable in static code and attribute arguments where the
    /// TableName property cannot be read.
    /// </summary>
    public static class Constants
    {
      public const string TableName = "quest_ranking";
    }
  }
}
