/*
 * Gives CommitterBase SQL for enemy action rows: unflagged rows are parsed and replaced, and rows
 * flagged deleted are removed by their id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class EnemyActionCommitter : CommitterBase
    {

        public EnemyActionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.EnemyAction model = Model.Master.EnemyAction.createEnemyAction(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The id is read as text through ToString.
            yield return SqlBuilder.delete("enemy_action", new Column("id", data["id"].ToString()));
        }

    }

}
