/*
 * Holds one information_gift master row as typed values, parsed from an InformationGift model or
 * an IDictionary of column strings. The constructors and the explicit IParsedMasterModel.Parse
 * forward to the matching Parse overload. Id, InformationId, Type, ObjectId, Count and the flag
 * become longs through ModelsHelper.ToInt64. GiftBoxCaption and InsertDate stay strings, and the
 * UpdateDate setter keeps a parsed DateTime as well.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedInformationGift : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "information_gift"; } }
        /// <summary>
        /// Casts the IModel to InformationGift, so any other model type throws InvalidCastException
        /// before any property changes.
        /// </summary>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((InformationGift)model); }
        #endregion

        public ParsedInformationGift()
        { }

        public ParsedInformationGift(InformationGift model)
        {
            Parse(model);
        }

        public ParsedInformationGift(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long InformationId { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Count { get; set; }
        public string GiftBoxCaption { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// Parsing happens only when the string changes. So the cached DateTime stays at
        /// default(DateTime) until the first non-null value is assigned.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(InformationGift model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.InformationId = ModelsHelper.ToInt64(model.InformationId);
            this.Type = ModelsHelper.ToInt64(model.Type);
            this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            this.Count = ModelsHelper.ToInt64(model.Count);
            this.GiftBoxCaption = model.GiftBoxCaption;
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// A value that is not a string or null fails its cast midway, with the properties before
        /// it already overwritten.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.InformationId = ModelsUtil.ModelsHelper.ToInt64((string)param["information_id"]);
            this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            this.ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
            this.Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
            this.GiftBoxCaption = (string)param["gift_box_caption"];
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
