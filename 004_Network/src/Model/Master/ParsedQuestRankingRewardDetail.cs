/*
 * Converts a quest_ranking_reward_detail row, given either as a QuestRankingRewardDetail model or
 * as a dictionary of string values, into an object with long fields. QuestRankingRewardId holds
 * the id of the parent quest_ranking_reward row as a long. The constructors call Parse right away,
 * and the explicitly implemented IParsedMasterModel members let generic loaders use it by table
 * name and IModel.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;
  using Model.Master.Interfaces;

  public class ParsedQuestRankingRewardDetail : IParsedMasterModel
  {
    private const string TABLE_NAME = "quest_ranking_reward_detail";

    public ParsedQuestRankingRewardDetail() : base() { }
    public ParsedQuestRankingRewardDetail(QuestRankingRewardDetail model) { this.Parse(model); }
    public ParsedQuestRankingRewardDetail(IDictionary param) { this.Parse(param); }

    #region IParsedMasterModel
    string IParsedMasterModel.TableName { get { return ParsedQuestRankingRewardDetail.TABLE_NAME; } }

    /// <summary>
    /// Works only when the IModel really is a QuestRankingRewardDetail; any other type fails the
    /// cast with InvalidCastException.
    /// </summary>
    void IParsedMasterModel.Parse(IModel model) { this.Parse((QuestRankingRewardDetail)model); }

    #endregion

    public long Id { get; set; }
    public long QuestRankingRewardId;
    public long Type;
    public long ObjectId;
    public long Count;
    public long Exp;
    public long Level;
    public long DeleteFlg { get; set; }
    public string InsertDate;
    private string _updateDate;
    /// <summary>
    /// Setting the same string again skips ModelsHelper.ToDateTime, so repeated parses of an
    /// unchanged row do no date work and keep the cached DateTime.
    /// </summary>
    public string UpdateDate { get { return this._updateDate; } set { if (this._updateDate != value) { this._updateDate = value; this.DateUpdate = ModelsHelper.ToDateTime(value); } } }
    private DateTime DateUpdate;
    public DateTime GetParsedUpdateDate() { return this.DateUpdate; }

    /// <summary>
    /// InsertDate and UpdateDate stay strings; only UpdateDate gains a parsed DateTime, through its
    /// setter.
    /// </summary>
    public void Parse(QuestRankingRewardDetail model)
    {
      this.Id = ModelsHelper.ToInt64(model.Id);
      this.QuestRankingRewardId = ModelsHelper.ToInt64(model.QuestRankingRewardId);
      this.Type = ModelsHelper.ToInt64(model.Type);
      this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
      this.Count = ModelsHelper.ToInt64(model.Count);
      this.Exp = ModelsHelper.ToInt64(model.Exp);
      this.Level = ModelsHelper.ToInt64(model.Level);
      this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
      this.InsertDate = model.InsertDate;
      this.UpdateDate = model.UpdateDate;
    }

    /// <summary>
    /// Reads the same columns as Parse(QuestRankingRewardDetail), but from raw keys, each cast to
    /// string before conversion.
    /// </summary>
    public void Parse(IDictionary param)
    {
      this.Id = ModelsHelper.ToInt64((string)param["id"]);
      this.QuestRankingRewardId = ModelsHelper.ToInt64((string)param["quest_ranking_reward_id"]);
      this.Type = ModelsHelper.ToInt64((string)param["type"]);
      this.ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
      this.Count = ModelsHelper.ToInt64((string)param["count"]);
      this.Exp = ModelsHelper.ToInt64((string)param["exp"]);
      this.Level = ModelsHelper.ToInt64((string)param["level"]);
      this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
      this.InsertDate = (string)param["insert_date"];
      this.UpdateDate = (string)param["update_date"];
    }
  }
}
