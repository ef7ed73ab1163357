/*
 * Turns one resist_group master record from the server into SQL for the local database. An update
 * becomes a replace built from the parsed ResistGroup model, and a removal becomes a delete of the
 * row whose id matches.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns resist_group master records from the server into SQL for the local database.
    /// </summary>
    public class ResistGroupCommitter : CommitterBase
    {
        public ResistGroupCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ResistGroup model = Model.Master.ResistGroup.createResistGroup(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table name is written here directly, while the update takes it from
			// model.TableName.
			yield return UnityLibs.SqlBuilder.delete("resist_group",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
