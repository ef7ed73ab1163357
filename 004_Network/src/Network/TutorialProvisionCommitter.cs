/*
 * Builds the SQL for one tutorial_provision master record: a replace from the parsed model, or a
 * delete by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns tutorial_provision master records from the server into SQL for the local database.
    /// </summary>
    public class TutorialProvisionCommitter : CommitterBase
    {
        public TutorialProvisionCommitter() : base()
        {
        }

        /// <summary>
        /// Yields a single statement; any parsing error surfaces only when the result is
        /// enumerated.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.TutorialProvision model = Model.Master.TutorialProvision.createTutorialProvision(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Keep this literal equal to TutorialProvision's TableName; a null id throws at
			// ToString.
			yield return UnityLibs.SqlBuilder.delete("tutorial_provision",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
