/*
 * Builds an achievement-group record from a decoded response dictionary. Four scalar fields are
 * converted to long. The nested "achievement" list becomes Achievement objects through that
 * class's own factory.
 */
using System;
using System.Collections.Generic;

using ModelsUtil;

namespace Model
{
    public class AchievementGroup
    {
        public long                     Id;
        public long                     ClearFlg;
        public long                     ShowFlg;
        public long                     RewardFlg;
        public List<Achievement>        Achievement;


        public static AchievementGroup createAchievementGroup(IDictionary<string, object> param)
        {
            AchievementGroup obj = new AchievementGroup();

            // Convert.ToInt64 maps a null value to 0 and throws FormatException on a non-numeric
            // string.
            obj.Id                                  = Convert.ToInt64(ModelsHelper.TryGetValue<string, object>(param, "id"));
            obj.ClearFlg                            = Convert.ToInt64(ModelsHelper.TryGetValue<string, object>(param, "clear_flg"));
            obj.ShowFlg                             = Convert.ToInt64(ModelsHelper.TryGetValue<string, object>(param, "show_flg"));
            obj.RewardFlg                           = Convert.ToInt64(ModelsHelper.TryGetValue<string, object>(param, "reward_flg"));
// "achievement" is read with the indexer rather than TryGetValue, so the key must be present and
// must hold a List<object>. Otherwise the indexer throws, or the failed as-cast gives null and
// foreach throws. Elements that are not Dictionary<string, object> reach createAchievement as
// null.
obj.Achievement                         = new List<Model.Achievement>();
            foreach( var item in (param["achievement"] as List<object>) )
            {
                obj.Achievement.Add(Model.Achievement.createAchievement((item as Dictionary<string, object>)));
            }

            return obj;
        }
    }
} // namespace Model
