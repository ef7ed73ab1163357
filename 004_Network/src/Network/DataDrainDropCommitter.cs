/*
 * Supplies data drain drop SQL to CommitterBase, writing an unflagged row as one replace from its
 * parsed model and removing a flagged row by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class DataDrainDropCommitter : CommitterBase
    {

        public DataDrainDropCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.DataDrainDrop model = Model.Master.DataDrainDrop.createDataDrainDrop(data);
            // The table name and the columns both come from the model.
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            yield return SqlBuilder.delete("data_drain_drop", new Column("id", data["id"].ToString()));
        }

    }

}
