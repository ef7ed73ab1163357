/*
 * Maps one gasha_sale master row onto typed properties, from a GashaSale model or an IDictionary
 * of column values. Each constructor forwards to the matching Parse overload, and the
 * IParsedMasterModel entry casts its IModel to GashaSale before doing the same. Id, GashaId,
 * Price, Timing and DeleteFlg become longs through ModelsHelper.ToInt64. The text columns and the
 * start and end date and time columns stay raw strings, and only UpdateDate also gets a cached
 * DateTime.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGashaSale : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha_sale"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GashaSale)model); }
        #endregion

        /// <summary>
        /// Leaves every long at 0, every string null and the cached update date at
        /// default(DateTime) until a Parse call fills them.
        /// </summary>
        public ParsedGashaSale()
        { }

        public ParsedGashaSale(GashaSale model)
        {
            Parse(model);
        }

        public ParsedGashaSale(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long GashaId { get; set; }
        public long Price { get; set; }
        public long Timing { get; set; }
        public string Caption { get; set; }
        public string SaleText { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        /// <summary>
        /// Written only by the UpdateDate setter, so it reflects the last distinct string assigned.
        /// GetParsedUpdateDate returns it without reparsing.
        /// </summary>
        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(GashaSale model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.GashaId = ModelsHelper.ToInt64(model.GashaId);
            this.Price = ModelsHelper.ToInt64(model.Price);
            this.Timing = ModelsHelper.ToInt64(model.Timing);
            this.Caption = model.Caption;
            this.SaleText = model.SaleText;
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.StartTime = model.StartTime;
            this.EndTime = model.EndTime;
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Keys are the snake_case column names. A value that is neither a string nor null makes
        /// its cast throw, and the properties before it stay overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.GashaId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_id"]);
            this.Price = ModelsUtil.ModelsHelper.ToInt64((string)param["price"]);
            this.Timing = ModelsUtil.ModelsHelper.ToInt64((string)param["timing"]);
            this.Caption = (string)param["caption"];
            this.SaleText = (string)param["sale_text"];
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.StartTime = (string)param["start_time"];
            this.EndTime = (string)param["end_time"];
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
