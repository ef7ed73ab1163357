/*
 * Converts one server record into SQL for the local achievement_group_reward table. An update
 * builds the model through its factory and emits one SqlBuilder.replace statement from its
 * serialized columns. A delete targets the row by id.
 */
using Model.Master;
using Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityLibs;

namespace Network
{
    public class AchievementGroupRewardCommitter : CommitterBase
    {
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            AchievementGroupReward model = AchievementGroupReward.createAchievementGroupReward(data);

            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Needs an id key in data, and ToString fails if that value is null. Both methods are
            // lazy iterators that build nothing until enumerated.
            yield return SqlBuilder.delete( "achievement_group_reward",
                                            new Column( "id", data[ "id" ].ToString(), Column.ConditionType.Eq )
                                          );
        }
    }
}
