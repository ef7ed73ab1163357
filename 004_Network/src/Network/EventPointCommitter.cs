/*
 * Produces one statement per record: updates go through the EventPoint factory and serialize into
 * a replace, and deletions skip parsing and match the id string.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns event_point master records from the server into SQL for the local database.
    /// </summary>
    public class EventPointCommitter : CommitterBase
    {
        public EventPointCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.EventPoint model = Model.Master.EventPoint.createEventPoint(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The literal table name has to stay in step with the model.TableName used by the
			// update path.
			yield return UnityLibs.SqlBuilder.delete("event_point",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
