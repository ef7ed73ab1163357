/*
 * Builds the SQL that keeps the local quest_wave table in line with server records. An update
 * yields one replace statement from the parsed model, and a removal yields one delete matched on
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns quest_wave master records from the server into SQL for the local database.
    /// </summary>
    public class QuestWaveCommitter : CommitterBase
    {
        public QuestWaveCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// Parsing happens only when the caller enumerates this iterator, so an exception from
			// createQuestWave is raised there rather than at the call.
			Model.Master.QuestWave model = Model.Master.QuestWave.createQuestWave(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("quest_wave",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
