/*
 * Builds the SQL for one tutorial master record: a replace from the parsed model, or a delete by
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns tutorial master records from the server into SQL for the local database.
    /// </summary>
    public class TutorialCommitter : CommitterBase
    {
        public TutorialCommitter() : base()
        {
        }

        /// <summary>
        /// Deferred: createTutorial runs at enumeration and yields one statement.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Tutorial model = Model.Master.Tutorial.createTutorial(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Only the id column is matched, by equality; the table literal must equal the model's
			// TableName.
			yield return UnityLibs.SqlBuilder.delete("tutorial",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
