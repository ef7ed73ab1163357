/*
 * Each gasha package record becomes either one replace statement, from the GashaPackage model's
 * serialized columns, or one delete matched on the record's id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha_package master records from the server into SQL for the local database.
    /// </summary>
    public class GashaPackageCommitter : CommitterBase
    {
        public GashaPackageCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// Both methods defer all their work until the returned sequence is enumerated.
			Model.Master.GashaPackage model = Model.Master.GashaPackage.createGashaPackage(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Fields other than the id are ignored.
			yield return UnityLibs.SqlBuilder.delete("gasha_package",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
