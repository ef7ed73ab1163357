/*
 * Each server record yields exactly one SQL statement: a replace built from the parsed EnemyExp
 * model's columns, or a delete keyed on the id alone.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns enemy_exp master records from the server into SQL for the local database.
    /// </summary>
    public class EnemyExpCommitter : CommitterBase
    {
        public EnemyExpCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.EnemyExp model = Model.Master.EnemyExp.createEnemyExp(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Both methods are iterators, so nothing runs until the result is enumerated. A record
			// without "id" throws at that point, and its other fields are ignored.
			yield return UnityLibs.SqlBuilder.delete("enemy_exp",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
