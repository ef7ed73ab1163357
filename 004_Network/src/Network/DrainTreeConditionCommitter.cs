/*
 * Builds the SQL that CommitterBase runs for drain tree condition rows: an unflagged row becomes
 * one replace from its parsed model, and a row flagged deleted becomes one delete by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class DrainTreeConditionCommitter : CommitterBase
    {

        public DrainTreeConditionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.DrainTreeCondition model = Model.Master.DrainTreeCondition.createDrainTreeCondition(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Rows are matched on id alone.
            yield return SqlBuilder.delete("drain_tree_condition", new Column("id", data["id"].ToString()));
        }

    }

}
