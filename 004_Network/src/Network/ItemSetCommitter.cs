/*
 * Translates item_set records into SQL, building an ItemSet model for each update and a single id
 * condition for each delete.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns item_set master records from the server into SQL for the local database.
    /// </summary>
    public class ItemSetCommitter : CommitterBase
    {
        public ItemSetCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ItemSet model = Model.Master.ItemSet.createItemSet(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Only one Column condition is passed, so the delete targets rows by id alone,
			// whatever other fields the record carries.
			yield return UnityLibs.SqlBuilder.delete("item_set",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
