/*
 * Converts one gift master row into typed properties, reading either a Gift model or an
 * IDictionary whose keys are the table's column names. The constructors and the explicit
 * IParsedMasterModel.Parse all end in one of the two Parse overloads, which assign every property
 * in the same order. Type, ObjectId, Count, Exp, Level, MessageId, ExpireDay and the flag pass
 * through ModelsHelper.ToInt64. Caption and the start, end and target register dates stay as
 * strings. UpdateDate is the only column whose setter also keeps a parsed DateTime.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGift : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        /// <summary>
        /// TableName is fixed to the table this class maps. The Parse member casts the IModel to
        /// Gift, so passing any other model type throws InvalidCastException.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gift"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Gift)model); }
        #endregion

        public ParsedGift()
        { }

        public ParsedGift(Gift model)
        {
            Parse(model);
        }

        public ParsedGift(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Count { get; set; }
        public long Exp { get; set; }
        public long Level { get; set; }
        public long MessageId { get; set; }
        public string Caption { get; set; }
        public long ExpireDay { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string TargetRegisterDate { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// Because the setter compares with the stored string before parsing, repeated Parse calls
        /// with an unchanged update date skip ToDateTime. A null assignment on a new instance does
        /// nothing, since the field already starts null.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(Gift model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.Type = ModelsHelper.ToInt64(model.Type);
            this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            this.Count = ModelsHelper.ToInt64(model.Count);
            this.Exp = ModelsHelper.ToInt64(model.Exp);
            this.Level = ModelsHelper.ToInt64(model.Level);
            this.MessageId = ModelsHelper.ToInt64(model.MessageId);
            this.Caption = model.Caption;
            this.ExpireDay = ModelsHelper.ToInt64(model.ExpireDay);
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.TargetRegisterDate = model.TargetRegisterDate;
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Reads fifteen keys. Any value that is not a string or null fails its cast and leaves the
        /// properties already assigned changed.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            this.ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
            this.Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
            this.Exp = ModelsUtil.ModelsHelper.ToInt64((string)param["exp"]);
            this.Level = ModelsUtil.ModelsHelper.ToInt64((string)param["level"]);
            this.MessageId = ModelsUtil.ModelsHelper.ToInt64((string)param["message_id"]);
            this.Caption = (string)param["caption"];
            this.ExpireDay = ModelsUtil.ModelsHelper.ToInt64((string)param["expire_day"]);
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.TargetRegisterDate = (string)param["target_register_date"];
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
