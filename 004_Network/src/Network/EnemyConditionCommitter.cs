/*
 * Turns enemy condition rows into SQL for CommitterBase: an unflagged row is parsed and written
 * with one replace, and a flagged one is deleted by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class EnemyConditionCommitter : CommitterBase
    {

        public EnemyConditionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.EnemyCondition model = Model.Master.EnemyCondition.createEnemyCondition(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Deleting reads only the id, so no model is parsed.
            yield return SqlBuilder.delete("enemy_condition", new Column("id", data["id"].ToString()));
        }

    }

}
