/*
 * Turns one resist master record, given as a column-to-value dictionary, into a single SQL
 * statement. An update becomes a replace built from the parsed model, and a removal becomes a
 * delete keyed on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns resist master records from the server into SQL for the local database.
    /// </summary>
    public class ResistCommitter : CommitterBase
    {
        public ResistCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.Resist model = Model.Master.Resist.createResist(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// This is an iterator, so the id lookup runs only when the result is enumerated. A
			// missing or null id throws at that point.
			yield return UnityLibs.SqlBuilder.delete("resist",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
