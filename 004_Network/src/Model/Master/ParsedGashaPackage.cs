/*
 * Turns one gasha_package master row into typed properties, from either a GashaPackage model or a
 * raw IDictionary keyed by column name. Both constructors and the IParsedMasterModel.Parse entry
 * lead to the matching Parse overload, which overwrites every property in declaration order.
 * Numeric columns go through ModelsHelper.ToInt64 and InsertDate stays a raw string. UpdateDate is
 * also cached as a DateTime through its setter.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGashaPackage : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        /// <summary>
        /// These are explicit interface members, so TableName and this Parse are reachable only
        /// through an IParsedMasterModel reference. The cast throws InvalidCastException if a
        /// different IModel type is passed.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha_package"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GashaPackage)model); }
        #endregion

        public ParsedGashaPackage()
        { }

        public ParsedGashaPackage(GashaPackage model)
        {
            Parse(model);
        }

        public ParsedGashaPackage(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long GashaCardGroupId { get; set; }
        public long CardId { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Rarity { get; set; }
        public long Count { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// The setter reparses only when the string changes. Assigning the same value twice calls
        /// ToDateTime once. Assigning null to a fresh instance skips parsing and leaves the cached
        /// DateTime at its default.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(GashaPackage model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.GashaCardGroupId = ModelsHelper.ToInt64(model.GashaCardGroupId);
            this.CardId = ModelsHelper.ToInt64(model.CardId);
            this.Type = ModelsHelper.ToInt64(model.Type);
            this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            this.Rarity = ModelsHelper.ToInt64(model.Rarity);
            this.Count = ModelsHelper.ToInt64(model.Count);
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each value must be a string or null or its cast throws. If one cast throws, the
        /// properties assigned before it keep their new values.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.GashaCardGroupId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_card_group_id"]);
            this.CardId = ModelsUtil.ModelsHelper.ToInt64((string)param["card_id"]);
            this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            this.ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
            this.Rarity = ModelsUtil.ModelsHelper.ToInt64((string)param["rarity"]);
            this.Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
