/*
 * Writes item records as SQL. Each update becomes one replace built from the Item model, and each
 * deletion one delete keyed on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns item master records from the server into SQL for the local database.
    /// </summary>
    public class ItemCommitter : CommitterBase
    {
        public ItemCommitter() : base()
        {
        }

        /// <summary>
        /// Lazily evaluated: the yielded statement, and any exception from createItem, appear only
        /// when the result is enumerated.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Item model = Model.Master.Item.createItem(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("item",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
