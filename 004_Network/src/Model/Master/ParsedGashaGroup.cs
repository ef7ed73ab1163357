/*
 * Holds one gasha group master row as typed values. It is built either from a GashaGroup model in
 * the constructor or from a string-keyed dictionary through Parse. Every numeric column goes
 * through ModelsHelper.ToInt64, and InsertDate keeps its raw string. Unlike the other parsed
 * models here, it implements no master-model interface and has no update date.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;

namespace Model.Master
{
    public class ParsedGashaGroup
    {
        public ParsedGashaGroup()
        {}

        /// <summary>
        /// Converts each model field itself instead of calling Parse, so a column added here must
        /// also be added to Parse to keep both paths in step.
        /// </summary>
        public ParsedGashaGroup(GashaGroup model)
        {
            this.Id = ModelsHelper.ToInt64(model.Id);
            this.GashaObjectGroupId = ModelsHelper.ToInt64(model.GashaObjectGroupId);
            this.Rarity = ModelsHelper.ToInt64(model.Rarity);
            this.Type = ModelsHelper.ToInt64(model.Type);
            this.ObjectId = ModelsHelper.ToInt64(model.ObjectId);
            this.Count = ModelsHelper.ToInt64(model.Count);
            this.Weight = ModelsHelper.ToInt64(model.Weight);
            this.DeleteFlg = ModelsHelper.ToInt64(model.DeleteFlg);
            this.InsertDate = model.InsertDate;
        }

        public long Id { get; set; }
        public long GashaObjectGroupId { get; set; }
        public long Rarity { get; set; }
        public long Type { get; set; }
        public long ObjectId { get; set; }
        public long Count { get; set; }
        public long Weight { get; set; }
        public long DeleteFlg { get; set; }
        public string InsertDate { get; set; }

        /// <summary>
        /// Uses the generic Dictionary indexer, so a missing key throws KeyNotFoundException. Each
        /// value must be a string or null or its cast throws, and any fields set before a failure
        /// keep their new values.
        /// </summary>
        public void Parse(Dictionary<string, object> param)
        {
            this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            this.GashaObjectGroupId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_object_group_id"]);
            this.Rarity = ModelsUtil.ModelsHelper.ToInt64((string)param["rarity"]);
            this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            this.ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
            this.Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
            this.Weight = ModelsUtil.ModelsHelper.ToInt64((string)param["weight"]);
            this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            this.InsertDate = (string)param["insert_date"];
        }
    }
}
