/*
 * Holds one minigame reward row, pairing a combo count with a reward count, filled from a
 * MinigameReward model or from a dictionary of string columns. Every numeric column passes through
 * ModelsHelper.ToInt64. InsertDate stays a string, and UpdateDate is converted once in its setter
 * and read back through GetParsedUpdateDate.
 */
using Model.Master.Interfaces;
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedMinigameReward : IParsedMasterModel
    {
        private string updateDate_;
        private DateTime parsed_updateDate_;

        public ParsedMinigameReward()
        {
        }

        public ParsedMinigameReward(MinigameReward model)
        {
            Parse(model);
        }
        
        public ParsedMinigameReward(IDictionary param)
        {
            Parse(param);
        }
        string IParsedMasterModel.TableName { get {return "minigame_reward";} }

        void IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            Parse((MinigameReward)model);
        }

        public long Id { get; set; }
        public long ComboCount { get; set; }
        public long RewardCount { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        public string UpdateDate
        {
            get { return updateDate_; }
            set {
                if (updateDate_ != value)
                {
                    // The string is stored before conversion, so if ToDateTime throws, UpdateDate
                    // already shows the new text while the cached DateTime keeps the previous
                    // value.
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// Reads the cached field only; no conversion happens here.
        /// </summary>
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(MinigameReward model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            ComboCount = ModelsHelper.ToInt64(model.ComboCount);
            RewardCount = ModelsHelper.ToInt64(model.RewardCount);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
        
        /// <summary>
        /// "combo_count" and "reward_count" feed ComboCount and RewardCount. A value that is not a
        /// string throws at its cast, leaving earlier properties replaced.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            ComboCount = ModelsHelper.ToInt64((string)param["combo_count"]);
            RewardCount = ModelsHelper.ToInt64((string)param["reward_count"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
