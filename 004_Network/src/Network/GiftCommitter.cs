/*
 * Each gift record yields exactly one statement: a replace from the parsed Gift model's serialized
 * columns, or a delete keyed on the id alone.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gift master records from the server into SQL for the local database.
    /// </summary>
    public class GiftCommitter : CommitterBase
    {
        public GiftCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// This runs only on enumeration.
			Model.Master.Gift model = Model.Master.Gift.createGift(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The literal table name here must match the model.TableName used for updates.
			yield return UnityLibs.SqlBuilder.delete("gift",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
