/*
 * Builds the SQL that keeps the local questUpdateDate table in line with server records. Unlike
 * the master committers, it parses the record through Model.QuestUpdateDate rather than a
 * Model.Master type.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns questUpdateDate master records from the server into SQL for the local database.
    /// </summary>
    public class QuestUpdateDateCommitter : CommitterBase
    {
        public QuestUpdateDateCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.QuestUpdateDate model = Model.QuestUpdateDate.createQuestUpdateDate(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// This table name is written in camel case, unlike the snake-case master tables, and
			// must match what model.TableName gives for the update.
			yield return UnityLibs.SqlBuilder.delete("questUpdateDate",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
