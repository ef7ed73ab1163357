/*
 * Turns one quest_wave_enemy_summons row into typed values for an enemy placed in a quest wave:
 * enemy id, level and experience settings, a grid-like PositionX/PositionY pair and a boss flag.
 * The source is a QuestWaveEnemySummons model or a dictionary using the snake_case column names.
 * Numeric columns go through ModelsHelper.ToInt64, and the date strings are copied, with
 * UpdateDate also cached as a DateTime. The constructors parse on creation, and the explicit
 * IParsedMasterModel members serve generic loaders.
 */
namespace Model.Master
{
  using UnityLibs;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using ModelsUtil;
  using Model.Master.Interfaces;

  public class ParsedQuestWaveEnemySummons : IParsedMasterModel
  {
    private const string TABLE_NAME = "quest_wave_enemy_summons";

    public ParsedQuestWaveEnemySummons() : base() { }
    public ParsedQuestWaveEnemySummons(QuestWaveEnemySummons model) { this.Parse(model); }
    public ParsedQuestWaveEnemySummons(IDictionary param) { this.Parse(param); }

    #region IParsedMasterModel
    string IParsedMasterModel.TableName { get { return ParsedQuestWaveEnemySummons.TABLE_NAME; } }

    /// <summary>
    /// An unchecked cast: passing an IModel that is not a QuestWaveEnemySummons throws
    /// InvalidCastException.
    /// </summary>
    void IParsedMasterModel.Parse(IModel model) { this.Parse((QuestWaveEnemySummons)model); }

    #endregion

    public long Id { get; set; }
    public long QuestWaveId;
    public long EnemyId;
    public long EnemyLevel;
    public long EnemyMaxLevel;
    public long EnemyLevelUpValue;
    public long EnemyLevelUpSpan;
    public long EnemyBaseExp;
    public long EnemyMaxExp;
    public long EnemyExpUpSpan;
    public long PositionX;
    public long PositionY;
    /// <summary>
    /// A long rather than a bool, holding whatever number ModelsHelper.ToInt64 makes of the
    /// boss_flg column.
    /// </summary>
    public long BossFlg;
    public long DeleteFlg { get; set; }
    public string InsertDate;
    private string _updateDate;
    /// <summary>
    /// DateUpdate is refreshed only when the assigned string differs from the stored one; on a new
    /// object, assigning null changes nothing and DateUpdate stays default(DateTime).
    /// </summary>
    public string UpdateDate { get { return this._updateDate; } set { if (this._updateDate != value) { this._updateDate = value; this.DateUpdate = ModelsHelper.ToDateTime(value); } } }
    private DateTime DateUpdate;
    /// <summary>
    /// Reads the cached DateTime; it is only as current as the last differing assignment to
    /// UpdateDate.
    /// </summary>
    public DateTime GetParsedUpdateDate() { return this.DateUpdate; }

    /// <summary>
    /// Fields are filled in declaration order, with UpdateDate last so its setter runs once after
    /// the numeric fields are in place.
    /// </summary>
    public void Parse(QuestWaveEnemySummons model)
    {
      this.Id = ModelsHelper.ToInt64(model.Id);
      this.QuestWaveId = ModelsHelper.ToInt64(model.QuestWaveId);
      this.EnemyId = ModelsHelper.ToInt64(model.EnemyId);
      this.EnemyLevel = ModelsHelper.ToInt64(model.EnemyLevel);
      this.EnemyMaxLevel = ModelsHelper.ToInt64(model.EnemyMaxLevel);
      this.EnemyLevelUpValue = ModelsHelper.ToInt64(model.EnemyLevelUpValue);
      this.EnemyLevelUpSpan = ModelsHelper.ToInt64(model.EnemyLevelUpSpan);
      this.EnemyBaseExp = ModelsHelper.ToInt64(model.EnemyBaseExp);
      this.EnemyMaxExp = ModelsHelper.ToInt64(model.EnemyMaxExp);
      this.EnemyExpUpSpan = ModelsHelper.ToInt64(model.EnemyExpUpSpan);
      this.PositionX = ModelsHelper.ToInt64(model.PositionX);
      this.PositionY = ModelsHelper.ToInt64(model.PositionY);
      this.BossFlg = ModelsHelper.ToInt64(model.BossFlg);
      this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
      this.InsertDate = model.InsertDate;
      this.UpdateDate = model.UpdateDate;
    }

    /// <summary>
    /// Keys mirror the column names used by the model parse; a value that is not a string fails its
    /// cast with InvalidCastException before the following fields are set.
    /// </summary>
    public void Parse(IDictionary param)
    {
      this.Id = ModelsHelper.ToInt64((string)param["id"]);
      this.QuestWaveId = ModelsHelper.ToInt64((string)param["quest_wave_id"]);
      this.EnemyId = ModelsHelper.ToInt64((string)param["enemy_id"]);
      this.EnemyLevel = ModelsHelper.ToInt64((string)param["enemy_level"]);
      this.EnemyMaxLevel = ModelsHelper.ToInt64((string)param["enemy_max_level"]);
      this.EnemyLevelUpValue = ModelsHelper.ToInt64((string)param["enemy_level_up_value"]);
      this.EnemyLevelUpSpan = ModelsHelper.ToInt64((string)param["enemy_level_up_span"]);
      this.EnemyBaseExp = ModelsHelper.ToInt64((string)param["enemy_base_exp"]);
      this.EnemyMaxExp = ModelsHelper.ToInt64((string)param["enemy_max_exp"]);
      this.EnemyExpUpSpan = ModelsHelper.ToInt64((string)param["enemy_exp_up_span"]);
      this.PositionX = ModelsHelper.ToInt64((string)param["position_x"]);
      this.PositionY = ModelsHelper.ToInt64((string)param["position_y"]);
      this.BossFlg = ModelsHelper.ToInt64((string)param["boss_flg"]);
      this.DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
      this.InsertDate = (string)param["insert_date"];
      this.UpdateDate = (string)param["update_date"];
    }
  }
}
