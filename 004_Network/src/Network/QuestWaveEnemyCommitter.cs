/*
 * Builds the SQL that keeps the local quest_wave_enemy table in line with server records. An
 * update yields one replace statement from the parsed model, and a removal yields one delete
 * matched on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns quest_wave_enemy master records from the server into SQL for the local database.
    /// </summary>
    public class QuestWaveEnemyCommitter : CommitterBase
    {
        public QuestWaveEnemyCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.QuestWaveEnemy model = Model.Master.QuestWaveEnemy.createQuestWaveEnemy(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The delete keys on id alone through its ToString text: an id of 300 gives the
			// condition id equal to "300". A missing or null id throws at enumeration.
			yield return UnityLibs.SqlBuilder.delete("quest_wave_enemy",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
