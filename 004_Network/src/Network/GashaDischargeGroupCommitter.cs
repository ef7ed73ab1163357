/*
 * Converts a record into one SQL statement: the update path builds a GashaDischargeGroup model and
 * makes a replace from its serialized columns, and the delete path matches the id without building
 * a model.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns gasha_discharge_group master records from the server into SQL for the local database.
    /// </summary>
    public class GashaDischargeGroupCommitter : CommitterBase
    {
        public GashaDischargeGroupCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.GashaDischargeGroup model = Model.Master.GashaDischargeGroup.createGashaDischargeGroup(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The table name is hard-coded here, so it must name the same table as model.TableName
			// in the update.
			yield return UnityLibs.SqlBuilder.delete("gasha_discharge_group",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
