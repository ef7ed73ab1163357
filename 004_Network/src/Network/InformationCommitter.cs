/*
 * Converts each information record into a single SQL statement, building an Information model for
 * updates and matching only on id for deletes.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns information master records from the server into SQL for the local database.
    /// </summary>
    public class InformationCommitter : CommitterBase
    {
        public InformationCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Information model = Model.Master.Information.createInformation(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table name is written out here, while the replace takes model.TableName, so both
			// must keep naming the information table for deletes to reach the rows that updates
			// wrote.
			yield return UnityLibs.SqlBuilder.delete("information",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
