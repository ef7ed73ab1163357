/*
 * Turns one tutorial_provision master row into typed values: numeric columns become long through
 * ModelsHelper.ToInt64 and dates stay strings. The row can come from a TutorialProvision model or
 * from an IDictionary keyed by column name. The UpdateDate setter also caches a DateTime, which
 * GetParsedUpdateDate returns. Generic master code reaches this class through the explicit
 * IParsedMasterModel members, which supply the table name and forward an IModel to the typed
 * Parse.
 */
using System;
using System.Collections;
using Model.Master.Interfaces;
using ModelsUtil;
using UnityLibs;

namespace Model.Master
{
    public class ParsedTutorialProvision : IParsedMasterModel
    {

        /// <summary>
        /// Starts null, so the first non-null UpdateDate assignment always parses; assigning null
        /// first leaves parsed_updateDate_ at default(DateTime).
        /// </summary>
        private string updateDate_ = null;
        /// <summary>
        /// Cached result of ModelsHelper.ToDateTime for updateDate_; it is only refreshed by the
        /// UpdateDate setter.
        /// </summary>
        private System.DateTime parsed_updateDate_;

        public ParsedTutorialProvision() : base() { }

        public ParsedTutorialProvision(TutorialProvision model) : this()
        {
            Parse(model);
        }

        public ParsedTutorialProvision(IDictionary param) : this()
        {
            Parse(param);
        }

        string IParsedMasterModel.TableName { get { return TableName; } }
        private const string TableName = "tutorial_provision";

        /// <summary>
        /// The cast throws InvalidCastException when the IModel passed in is not a
        /// TutorialProvision.
        /// </summary>
        void IParsedMasterModel.Parse(IModel model)
        {
            Parse((TutorialProvision)model);
        }

        public long Id
        {
            get;
            set;
        }
        public long TutorialId
        {
            get;
            set;
        }
        public long Type
        {
            get;
            set;
        }
        public long ObjectId
        {
            get;
            set;
        }
        public long Count
        {
            get;
            set;
        }
        public long Exp
        {
            get;
            set;
        }
        public long Level
        {
            get;
            set;
        }
        public long DeleteFlg
        {
            get;
            set;
        }
        public string InsertDate
        {
            get;
            set;
        }
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // String equality compares by value, so setting the same text again skips the
                // ToDateTime call and keeps the cached DateTime.
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsHelper.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// UpdateDateのケーシングしたやつのゲッター
        /// </summary>
        public DateTime GetParsedUpdateDate()
        {
            // Returns only the cached value, without parsing; it is default(DateTime) until
            // UpdateDate has been set to a non-null string.
            return parsed_updateDate_;
        }

        /// <summary>
        /// Overwrites every property from the model, and UpdateDate goes through its setter so the
        /// cached DateTime follows it.
        /// </summary>
        public void Parse(TutorialProvision model)
        {
            Id = ModelsHelper.ToInt64(model.Id);
            TutorialId = ModelsHelper.ToInt64(model.TutorialId);
            Type = ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            Count = ModelsHelper.ToInt64(model.Count);
            Exp = ModelsHelper.ToInt64(model.Exp);
            Level = ModelsHelper.ToInt64(model.Level);
            DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// Each entry is cast to string before conversion, so a value of any other type throws
        /// InvalidCastException; a null entry passes the cast as null.
        /// </summary>
        public void Parse(IDictionary param)
        {
            Id = ModelsHelper.ToInt64((string)param["id"]);
            TutorialId = ModelsHelper.ToInt64((string)param["tutorial_id"]);
            Type = ModelsHelper.ToInt64((string)param["type"]);
            ObjectId = ModelsHelper.ToInt64((string)param["object_id"]);
            Count = ModelsHelper.ToInt64((string)param["count"]);
            Exp = ModelsHelper.ToInt64((string)param["exp"]);
            Level = ModelsHelper.ToInt64((string)param["level"]);
            DeleteFlg = ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }
    }
}
