/*
 * Converts drain tree key rows into SQL for CommitterBase: one replace from the parsed model, or,
 * for a flagged row, one delete by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class DrainTreeKeyCommitter : CommitterBase
    {

        public DrainTreeKeyCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.DrainTreeKey model = Model.Master.DrainTreeKey.createDrainTreeKey(data);
            // One statement is yielded for each unflagged row.
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            yield return SqlBuilder.delete("drain_tree_key", new Column("id", data["id"].ToString()));
        }

    }

}
