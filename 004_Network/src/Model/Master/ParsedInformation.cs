/*
 * Converts one information master row into typed properties, from an Information model or an
 * IDictionary keyed by the table's column names. Both constructors and the
 * IParsedMasterModel.Parse entry delegate to the matching Parse overload, which fills all
 * seventeen properties in declaration order. Only Id, DeviceType, Type, OrderNo and the flag
 * become longs through ModelsHelper.ToInt64. The title, message, url and the notice, maintenance
 * and gift date columns stay raw strings. UpdateDate alone also gets a cached DateTime.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedInformation : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        /// <summary>
        /// TableName is readable only through IParsedMasterModel. The Parse there casts to
        /// Information and throws InvalidCastException for another IModel type.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "information"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Information)model); }
        #endregion

        public ParsedInformation()
        { }

        public ParsedInformation(Information model)
        {
            Parse(model);
        }

        public ParsedInformation(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long DeviceType { get; set; }
        public long Type { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Url { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string NoticeDate { get; set; }
        public string MaintenanceStartDate { get; set; }
        public string MaintenanceEndDate { get; set; }
        public string GiftStartDate { get; set; }
        public string GiftEndDate { get; set; }
        public long OrderNo { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// A changed string triggers ToDateTime and refreshes the cache, while an unchanged one is
        /// ignored. So repeated parses of the same row parse the date only once.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the value cached by the last distinct UpdateDate assignment, or
        /// default(DateTime) if nothing has been parsed yet.
        /// </summary>
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(Information model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.DeviceType = ModelsHelper.ToInt64(model.DeviceType);
            this.Type = ModelsHelper.ToInt64(model.Type);
            this.Title = model.Title;
            this.Message = model.Message;
            this.Url = model.Url;
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.NoticeDate = model.NoticeDate;
            this.MaintenanceStartDate = model.MaintenanceStartDate;
            this.MaintenanceEndDate = model.MaintenanceEndDate;
            this.GiftStartDate = model.GiftStartDate;
            this.GiftEndDate = model.GiftEndDate;
            this.OrderNo = ModelsHelper.ToInt64(model.OrderNo);
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Reads seventeen keys in the same order as the model overload. A value that is neither a
        /// string nor null throws at its cast, leaving the earlier properties replaced.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.DeviceType = ModelsUtil.ModelsHelper.ToInt64((string)param["device_type"]);
            this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            this.Title = (string)param["title"];
            this.Message = (string)param["message"];
            this.Url = (string)param["url"];
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.NoticeDate = (string)param["notice_date"];
            this.MaintenanceStartDate = (string)param["maintenance_start_date"];
            this.MaintenanceEndDate = (string)param["maintenance_end_date"];
            this.GiftStartDate = (string)param["gift_start_date"];
            this.GiftEndDate = (string)param["gift_end_date"];
            this.OrderNo = ModelsUtil.ModelsHelper.ToInt64((string)param["order_no"]);
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
