/*
 * Turns data drain rows into SQL for CommitterBase: one replace from the parsed model for each
 * unflagged row, and one delete by id for each flagged row.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class DataDrainCommitter : CommitterBase
    {

        public DataDrainCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.DataDrain model = Model.Master.DataDrain.createDataDrain(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // Only the id is needed to delete.
            yield return SqlBuilder.delete("data_drain", new Column("id", data["id"].ToString()));
        }

    }

}
