/*
 * Produces one SQL statement per home_object record: a replace built from the HomeObject model for
 * updates, and a delete matching id for removals.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns home_object master records from the server into SQL for the local database.
    /// </summary>
    public class HomeObjectCommitter : CommitterBase
    {
        public HomeObjectCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.HomeObject model = Model.Master.HomeObject.createHomeObject(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// A null id value makes ToString throw NullReferenceException, but only once the
			// sequence is enumerated, not when this method is called.
			yield return UnityLibs.SqlBuilder.delete("home_object",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
