/*
 * Turns one Jukebox row into typed values. Id, OrderNo and DeleteFlg go through
 * ModelsHelper.ToInt64 into longs, and the text fields are copied as they are. UpdateDate is also
 * parsed into a DateTime that is kept beside the string. Callers that reach it through
 * IParsedMasterModel get the same Parse after a cast.
 */
using ModelsUtil;

using Model.Master.Interfaces;

namespace Model.Master
{
    /// <summary>
    /// One jukebox track in typed form, read from the jukebox table.
    /// </summary>
    public class ParsedJukebox : IParsedMasterModel
    {
        public ParsedJukebox() {}
        string IParsedMasterModel.TableName { get { return "jukebox"; } }
        /// <summary>
        /// The cast throws InvalidCastException when it is given any IModel that is not a Jukebox.
        /// </summary>
        void IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Jukebox)model); }

        public long Id {get; set;}
        public long OrderNo {get; set;}
        public string Name {get; set;}
        public string Ruby {get; set;}
        public string ThumbnailId {get; set;}
        public string ResourceId {get; set;}
        public long DeleteFlg {get; set;}
        public string InsertDate {get; set;}
        private string updateDate_;
        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// The DateTime is parsed only when a different string is set, so setting the same value
        /// again skips ModelsHelper.ToDateTime. While the string stays null, the parsed value keeps
        /// its default.
        /// </summary>
        public string UpdateDate { get {return updateDate_;} set {if (updateDate_ != value) {updateDate_ = value; parsed_updateDate_ = ModelsHelper.ToDateTime(value);}} }
        public System.DateTime GetParsedUpdateDate() { return parsed_updateDate_; }

        public void Parse(Jukebox model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            OrderNo = ModelsHelper.ToInt64(model.OrderNo);
            Name = model.Name;
            Ruby = model.Ruby;
            ThumbnailId = model.ThumbnailId;
            ResourceId = model.ResourceId;
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }
    }
}
