/*
 * Generates SQL for item_batch_progress records: a replace statement from the ItemBatchProgress
 * model on update, and a delete by id on removal, one statement each.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns item_batch_progress master records from the server into SQL for the local database.
    /// </summary>
    public class ItemBatchProgressCommitter : CommitterBase
    {
        public ItemBatchProgressCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ItemBatchProgress model = Model.Master.ItemBatchProgress.createItemBatchProgress(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The id is compared with Eq after ToString, so a numeric id 42 becomes the condition
			// value "42".
			yield return UnityLibs.SqlBuilder.delete("item_batch_progress",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
