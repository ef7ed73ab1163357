/*
 * Holds one row of the rank_exp table as long properties, filled from a RankExp model or a
 * dictionary keyed by column name. Every column except the two dates goes through
 * ModelsHelper.ToInt64, and each value is stored as read with nothing derived from the others.
 * UpdateDate caches its parsed DateTime like the other parsed master rows.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedRankExp : IParsedMasterModel
    {
        public ParsedRankExp() : base(){}
        public ParsedRankExp(RankExp model) : this() { Parse(model); }
        public ParsedRankExp(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "rank_exp"; } }
        /// <summary>
        /// Casts to RankExp first, so another model type throws InvalidCastException before any
        /// property changes.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((RankExp)model); }

        public long Id {get; set;}
        public long GroupNo {get; set;}
        public long Rank {get; set;}
        public long Exp {get; set;}
        /// <summary>
        /// Taken straight from its own column, like Exp; this type does not compute TotalExp from
        /// Exp or check that the two agree.
        /// </summary>
        public long TotalExp {get; set;}
        public long Wp {get; set;}
        public long Dp {get; set;}
        public long PartyCost {get; set;}
        public long EquipmentCost {get; set;}
        public long FriendCount {get; set;}
        public long PartyMemberCount {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Converts only when the text changes; a first null assignment keeps the cached date at
        /// default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        /// <summary>
        /// Overwrites every property from the model, sending each numeric column through
        /// ModelsHelper.ToInt64.
        /// </summary>
        public void Parse(RankExp model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsHelper.ToInt64(model.GroupNo);
            Rank = ModelsHelper.ToInt64(model.Rank);
            Exp = ModelsHelper.ToInt64(model.Exp);
            TotalExp = ModelsHelper.ToInt64(model.TotalExp);
            Wp = ModelsHelper.ToInt64(model.Wp);
            Dp = ModelsHelper.ToInt64(model.Dp);
            PartyCost = ModelsHelper.ToInt64(model.PartyCost);
            EquipmentCost = ModelsHelper.ToInt64(model.EquipmentCost);
            FriendCount = ModelsHelper.ToInt64(model.FriendCount);
            PartyMemberCount = ModelsHelper.ToInt64(model.PartyMemberCount);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Values are cast with (string) before conversion, so a non-string entry throws
        /// InvalidCastException partway through and leaves earlier columns already overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            GroupNo = ModelsHelper.ToInt64((string)param["group_no"]);
            Rank = ModelsHelper.ToInt64((string)param["rank"]);
            Exp = ModelsHelper.ToInt64((string)param["exp"]);
            TotalExp = ModelsHelper.ToInt64((string)param["total_exp"]);
            Wp = ModelsHelper.ToInt64((string)param["wp"]);
            Dp = ModelsHelper.ToInt64((string)param["dp"]);
            PartyCost = ModelsHelper.ToInt64((string)param["party_cost"]);
            EquipmentCost = ModelsHelper.ToInt64((string)param["equipment_cost"]);
            FriendCount = ModelsHelper.ToInt64((string)param["friend_count"]);
            PartyMemberCount = ModelsHelper.ToInt64((string)param["party_member_count"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

    }
}
