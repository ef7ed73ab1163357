/*
 * Holds one row of the ranking table, filled from a Ranking model or a dictionary keyed by column
 * name. Id, EventId, EventPointId, RankingType and DeleteFlg become longs, while Name and the
 * three schedule dates stay text. Only UpdateDate gets a cached DateTime, so callers comparing the
 * other dates must parse those strings themselves.
 */
using System.Collections;

using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    public class ParsedRanking : IParsedMasterModel
    {
        public ParsedRanking() : base(){}
        public ParsedRanking(Ranking model) : this() { Parse(model); }
        public ParsedRanking(IDictionary param) : this() { Parse(param); }
        string IParsedMasterModel.TableName { get { return "ranking"; } }
        /// <summary>
        /// Casts to Ranking first, so another model type throws InvalidCastException before any
        /// property is written.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Ranking)model); }

        public long Id {get; set;}
        public string Name {get; set;}
        public long EventId {get; set;}
        public long EventPointId {get; set;}
        public long RankingType {get; set;}
        /// <summary>
        /// RankingCloseDate, GiftDate and DisplayEndDate are stored only as strings; no parsed
        /// DateTime is kept for them.
        /// </summary>
        public string RankingCloseDate {get; set;}
        public string GiftDate {get; set;}
        public string DisplayEndDate {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Reparses through ModelsHelper.ToDateTime only on a changed value, and a first null
        /// assignment leaves the cached date at default(DateTime).
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(Ranking model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            Name = model.Name;
            EventId = ModelsHelper.ToInt64(model.EventId);
            EventPointId = ModelsHelper.ToInt64(model.EventPointId);
            RankingType = ModelsHelper.ToInt64(model.RankingType);
            RankingCloseDate = model.RankingCloseDate;
            GiftDate = model.GiftDate;
            DisplayEndDate = model.DisplayEndDate;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each entry is cast with (string), so a non-string value throws InvalidCastException;
        /// keys must match the snake_case column names exactly.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            Name = (string)param["name"];
            EventId = ModelsHelper.ToInt64((string)param["event_id"]);
            EventPointId = ModelsHelper.ToInt64((string)param["event_point_id"]);
            RankingType = ModelsHelper.ToInt64((string)param["ranking_type"]);
            RankingCloseDate = (string)param["ranking_close_date"];
            GiftDate = (string)param["gift_date"];
            DisplayEndDate = (string)param["display_end_date"];
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

    }
}
