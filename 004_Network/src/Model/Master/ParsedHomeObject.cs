/*
 * Maps one home_object master row to typed properties, from a HomeObject model or an IDictionary
 * of column values. Every constructor and the explicit IParsedMasterModel.Parse route to the
 * matching Parse overload. Only Id, ObjectType and the flag are converted with
 * ModelsHelper.ToInt64. Name, ResourceId, Url and the dates are assigned as strings, and the
 * UpdateDate setter also caches a DateTime that GetParsedUpdateDate reads.
 */
using System;
using System.Collections;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedHomeObject : Model.Master.Interfaces.IParsedMasterModel
    {
        #region IParsedMasterModel
        /// <summary>
        /// These two members are explicitly implemented, so they are visible only through
        /// IParsedMasterModel. Parse there casts to HomeObject and throws InvalidCastException for
        /// any other model type.
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "home_object"; } }
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((HomeObject)model); }
        #endregion

        public ParsedHomeObject()
        { }

        public ParsedHomeObject(HomeObject model)
        {
            Parse(model);
        }

        public ParsedHomeObject(IDictionary param)
        {
            Parse(param);
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string ResourceId { get; set; }
        public string Url { get; set; }
        public long ObjectType { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        private string updateDate_;
        /// <summary>
        /// ToDateTime runs only when the new string differs from the stored one. So a fresh
        /// instance given a null update date keeps the default DateTime.
        /// </summary>
        public string UpdateDate { get { return updateDate_; } set { if (updateDate_ != value) { updateDate_ = value; parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value); } } }

        private DateTime parsed_updateDate_;
        public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }
        public void Parse(HomeObject model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.Name = model.Name;
            this.ResourceId = model.ResourceId;
            this.Url = model.Url;
            this.ObjectType = ModelsHelper.ToInt64(model.ObjectType);
            this.StartDate = model.StartDate;
            this.EndDate = model.EndDate;
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
            this.UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// What a missing key yields depends on the IDictionary passed in. A non-string value
        /// throws at its cast after the earlier properties are set.
        /// </summary>
        public void Parse(IDictionary param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.Name = (string)param["name"];
            this.ResourceId = (string)param["resource_id"];
            this.Url = (string)param["url"];
            this.ObjectType = ModelsUtil.ModelsHelper.ToInt64((string)param["object_type"]);
            this.StartDate = (string)param["start_date"];
            this.EndDate = (string)param["end_date"];
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
            this.UpdateDate = (string)param["update_date"];
        }
    }
}
