/*
 * Each record yields a single statement: createUpdateSql parses a GashaCountReset model and emits
 * a replace of its serialized columns, and createDeleteSql emits a delete matched on the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha_count_reset master records from the server into SQL for the local database.
    /// </summary>
    public class GashaCountResetCommitter : CommitterBase
    {
        public GashaCountResetCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.GashaCountReset model = Model.Master.GashaCountReset.createGashaCountReset(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The id value goes through ToString, so a missing key or a null value throws during
			// enumeration.
			yield return UnityLibs.SqlBuilder.delete("gasha_count_reset",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
