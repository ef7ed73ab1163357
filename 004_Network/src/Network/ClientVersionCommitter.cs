/*
 * Supplies SQL for client version rows to CommitterBase: an unflagged row is parsed into its model
 * and written with a single replace, and a flagged one is removed by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class ClientVersionCommitter : CommitterBase
    {

        public ClientVersionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.ClientVersion model = Model.Master.ClientVersion.createClientVersion(data);
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            // The row's other fields are ignored.
            yield return SqlBuilder.delete("client_version", new Column("id", data["id"].ToString()));
        }

    }

}
