/*
 * Emits one SQL statement per item_category record: a replace from the ItemCategory model for
 * updates, or an id-matched delete for removals.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns item_category master records from the server into SQL for the local database.
    /// </summary>
    public class ItemCategoryCommitter : CommitterBase
    {
        public ItemCategoryCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// The whole record goes to the model's factory, while the delete path below reads only
			// data["id"] and ignores every other field.
			Model.Master.ItemCategory model = Model.Master.ItemCategory.createItemCategory(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("item_category",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
