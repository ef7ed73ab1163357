/*
 * Turns each server record into one statement: the update path parses an Equipment model and
 * serializes it into columns for a replace, and the delete path uses the id only.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns equipment master records from the server into SQL for the local database.
    /// </summary>
    public class EquipmentCommitter : CommitterBase
    {
        public EquipmentCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// Nothing here, including the factory call, runs until the returned sequence is
			// enumerated.
			Model.Master.Equipment model = Model.Master.Equipment.createEquipment(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("equipment",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
