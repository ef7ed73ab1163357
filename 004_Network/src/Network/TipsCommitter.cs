/*
 * Builds the SQL for one tips master record: a replace built from the parsed model, or a delete by
 * id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns tips master records from the server into SQL for the local database.
    /// </summary>
    public class TipsCommitter : CommitterBase
    {
        public TipsCommitter() : base()
        {
        }

        /// <summary>
        /// This is a lazy iterator, so parsing runs only when the caller enumerates the single
        /// statement.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Tips model = Model.Master.Tips.createTips(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The literal table name must match the model's TableName; a missing "id" key throws.
			yield return UnityLibs.SqlBuilder.delete("tips",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
