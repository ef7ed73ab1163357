/*
 * Builds the SQL that keeps the local quest_mission table in line with server records. An update
 * yields one replace statement from the parsed model, and a removal yields one delete matched on
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns quest_mission master records from the server into SQL for the local database.
    /// </summary>
    public class QuestMissionCommitter : CommitterBase
    {
        public QuestMissionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.QuestMission model = Model.Master.QuestMission.createQuestMission(data);

			// Exactly one statement is yielded per record, built from the model's own table name
			// and its serialized values passed as an array.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("quest_mission",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
