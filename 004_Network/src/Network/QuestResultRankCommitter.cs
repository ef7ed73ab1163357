/*
 * Builds the SQL that keeps the local quest_result_rank table in line with server records. An
 * update yields one replace statement from the parsed model, and a removal yields one delete
 * matched on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns quest_result_rank master records from the server into SQL for the local database.
    /// </summary>
    public class QuestResultRankCommitter : CommitterBase
    {
        public QuestResultRankCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// The record is parsed only when the returned sequence is enumerated. An iterator body
			// does not run at the call, so a bad record fails later, at that point.
			Model.Master.QuestResultRank model = Model.Master.QuestResultRank.createQuestResultRank(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("quest_result_rank",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
