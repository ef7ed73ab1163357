/*
 * Builds a GashaExtraRewardData record from a decoded response dictionary by reading five keys.
 * Every field except caption is converted to long.
 */
using System;
using System.Collections.Generic;

using ModelsUtil;

namespace Model
{
    public class GashaExtraRewardData
    {
        public long                     Id;
        public string                   Caption;
        public long                     Type;
        public long                     ObjectId;
        public long                     Count;

        public static GashaExtraRewardData createGashaExtraRewardData(IDictionary<string, object> param)
        {
            GashaExtraRewardData obj = new GashaExtraRewardData();

            obj.Id                                  = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "id"));
            // Convert.ToString turns a null value into an empty string, so Caption is never null
            // after this factory runs.
            obj.Caption                             = Convert.ToString(ModelsHelper.TryGetValue<string, object>(param, "caption"));
            // Convert.ToInt64 gives 0 for null and throws FormatException on non-numeric text, as
            // for Id, ObjectId and Count.
            obj.Type                                = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "type"));
            obj.ObjectId                            = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "object_id"));
            obj.Count                               = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "count"));

            return obj;
        }
    }
} // namespace Model
