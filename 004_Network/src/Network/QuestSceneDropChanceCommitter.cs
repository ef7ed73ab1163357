/*
 * Builds the SQL that keeps the local quest_scene_drop_chance table in line with server records.
 * An update yields one replace statement from the parsed model, and a removal yields one delete
 * matched on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns quest_scene_drop_chance master records from the server into SQL for the local database.
    /// </summary>
    public class QuestSceneDropChanceCommitter : CommitterBase
    {
        public QuestSceneDropChanceCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.QuestSceneDropChance model = Model.Master.QuestSceneDropChance.createQuestSceneDropChance(data);

			// One statement per record is yielded, built from the table name the model reports and
			// its serialized values passed to SqlBuilder.replace as an array.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("quest_scene_drop_chance",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
