/*
 * Converts chat stamp rows into SQL for CommitterBase, replacing an unflagged row from its parsed
 * model and deleting a flagged row by id.
 */
using System.Collections.Generic;
using UnityLibs;

namespace Network
{

    public class ChatStampCommitter : CommitterBase
    {

        public ChatStampCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
            Model.Master.ChatStamp model = Model.Master.ChatStamp.createChatStamp(data);
            // Each call yields exactly one statement per row.
            yield return SqlBuilder.replace(model.TableName, model.serialize().ToArray());
        }

        public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
            yield return SqlBuilder.delete("chat_stamp", new Column("id", data["id"].ToString()));
        }

    }

}
