/*
 * Builds the SQL that keeps the local message table in line with server records. An update yields
 * one replace statement made from the parsed model, and a delete yields one statement matched on
 * the record's id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns message master records from the server into SQL for the local database.
    /// </summary>
    public class MessageCommitter : CommitterBase
    {
        public MessageCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Message model = Model.Master.Message.createMessage(data);

			// Both methods are iterators, so createMessage runs only when the caller enumerates
			// the result, and a parsing failure surfaces then rather than at the call.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("message",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
