/*
 * Holds one quest_ranking_reward row in typed form: a QuestRankingReward model, or a dictionary
 * keyed by the snake_case column names, is turned into long fields through ModelsHelper.ToInt64,
 * while the caption and the two date strings are copied as they are. Each constructor overload
 * runs the matching Parse at once. The explicit IParsedMasterModel members let generic code get
 * the table name and pass in any IModel. UpdateDate keeps its raw string and a DateTime parsed
 * from it side by side.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;
  using Model.Master.Interfaces;

  public class ParsedQuestRankingReward : IParsedMasterModel
  {
    /// <summary>
    /// Returned only through IParsedMasterModel.TableName, which is implemented explicitly, so code
    /// holding a ParsedQuestRankingReward reference must cast to the interface to read it.
    /// </summary>
    private const string TABLE_NAME = "quest_ranking_reward";

    public ParsedQuestRankingReward() : base() { }
    public ParsedQuestRankingReward(QuestRankingReward model) { this.Parse(model); }
    public ParsedQuestRankingReward(IDictionary param) { this.Parse(param); }

    #region IParsedMasterModel
    string IParsedMasterModel.TableName { get { return ParsedQuestRankingReward.TABLE_NAME; } }

    /// <summary>
    /// The cast is unchecked, so an IModel of any other type throws InvalidCastException before any
    /// field is set.
    /// </summary>
    void IParsedMasterModel.Parse(IModel model) { this.Parse((QuestRankingReward)model); }

    #endregion

    public long Id { get; set; }
    public long QuestRankingId;
    public long QuestRankingRankCategoryId;
    public long RewardType;
    public long TopRankNo;
    public long BottomRankNo;
    public string GiftBoxCaption;
    public long MessageId;
    public long DeleteFlg { get; set; }
    public string InsertDate;
    private string _updateDate;
    /// <summary>
    /// The setter reparses only when the string changes, which keeps DateUpdate paired with it;
    /// assigning null to a new object counts as no change, so DateUpdate stays default(DateTime).
    /// </summary>
    public string UpdateDate { get { return this._updateDate; } set { if (this._updateDate != value) { this._updateDate = value; this.DateUpdate = ModelsHelper.ToDateTime(value); } } }
    private DateTime DateUpdate;
    /// <summary>
    /// Returns the value cached by the UpdateDate setter instead of converting the string on every
    /// call.
    /// </summary>
    public DateTime GetParsedUpdateDate() { return this.DateUpdate; }

    public void Parse(QuestRankingReward model)
    {
      this.Id = ModelsHelper.ToInt64(model.Id);
      this.QuestRankingId = ModelsHelper.ToInt64(model.QuestRankingId);
      this.QuestRankingRankCategoryId = ModelsHelper.ToInt64(model.QuestRankingRankCategoryId);
      this.RewardType = ModelsHelper.ToInt64(model.RewardType);
      this.TopRankNo = ModelsHelper.ToInt64(model.TopRankNo);
      this.BottomRankNo = ModelsHelper.ToInt64(model.BottomRankNo);
      this.GiftBoxCaption = model.GiftBoxCaption;
      this.MessageId = ModelsHelper.ToInt64(model.MessageId);
      this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
      this.InsertDate = model.InsertDate;
      this.UpdateDate = model.UpdateDate;
    }

    /// <summary>
    /// Every value is cast to string first, so a boxed number or other non-string value throws
    /// InvalidCastException rather than being converted.
    /// </summary>
    public void Parse(IDictionary param)
    {
      this.Id = ModelsHelper.ToInt64((string)param["id"]);
      this.QuestRankingId = ModelsHelper.ToInt64((string)param["quest_ranking_id"]);
      this.QuestRankingRankCategoryId = ModelsHelper.ToInt64((string)param["quest_ranking_rank_category_id"]);
      this.RewardType = ModelsHelper.ToInt64((string)param["reward_type"]);
      this.TopRankNo = ModelsHelper.ToInt64((string)param["top_rank_no"]);
      this.BottomRankNo = ModelsHelper.ToInt64((string)param["bottom_rank_no"]);
      this.GiftBoxCaption = (string)param["gift_box_caption"];
      this.MessageId = ModelsHelper.ToInt64((string)param["message_id"]);
      this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
      this.InsertDate = (string)param["insert_date"];
      this.UpdateDate = (string)param["update_date"];
    }
  }
}
