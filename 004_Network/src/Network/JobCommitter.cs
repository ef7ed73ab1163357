/*
 * Turns each job record into one SQL statement: a replace from the Job model when updating, and an
 * id-matched delete when removing.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns job master records from the server into SQL for the local database.
    /// </summary>
    public class JobCommitter : CommitterBase
    {
        public JobCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Job model = Model.Master.Job.createJob(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		/// <summary>
		/// Like createUpdateSql, this yields exactly one statement per record and does nothing
		/// until enumerated.
		/// </summary>
		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("job",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
