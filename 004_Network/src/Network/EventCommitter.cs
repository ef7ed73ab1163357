/*
 * One server record gives one SQL statement: an Event model parsed and serialized into a replace,
 * or a delete that matches the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns event master records from the server into SQL for the local database.
    /// </summary>
    public class EventCommitter : CommitterBase
    {
        public EventCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// This is deferred: the factory runs, and can throw, only once the caller enumerates
			// the result.
			Model.Master.Event model = Model.Master.Event.createEvent(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// A record that lacks an "id" key throws here.
			yield return UnityLibs.SqlBuilder.delete("event",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
