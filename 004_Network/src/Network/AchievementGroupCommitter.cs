/*
 * Turns one server record into SQL for the local achievement_group table. An update builds the
 * master model and emits one SqlBuilder.replace statement from its table name and serialized
 * columns. A delete emits one statement matching on id.
 */
using Model.Master;
using Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityLibs;

namespace Network
{
    public class AchievementGroupCommitter : CommitterBase
    {
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            AchievementGroup model = AchievementGroup.createAchievementGroup(data);

            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray()); 
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The data must contain an id key, since the indexer throws if it is absent. A null id
            // value throws on ToString.
            yield return SqlBuilder.delete( "achievement_group",
                                            new Column( "id", data[ "id" ].ToString(), Column.ConditionType.Eq )
                                          );
        }
    }
}
