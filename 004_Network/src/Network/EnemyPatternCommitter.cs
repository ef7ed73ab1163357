/*
 * Maps one server record to one SQL statement: an update parses it into an EnemyPattern model and
 * yields a replace from its serialized columns, and a deletion matches on the id alone.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns enemy_pattern master records from the server into SQL for the local database.
    /// </summary>
    public class EnemyPatternCommitter : CommitterBase
    {
        public EnemyPatternCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.EnemyPattern model = Model.Master.EnemyPattern.createEnemyPattern(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table name here is a literal and must match the model.TableName that the update
			// uses.
			yield return UnityLibs.SqlBuilder.delete("enemy_pattern",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
