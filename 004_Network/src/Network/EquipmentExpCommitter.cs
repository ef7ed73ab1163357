/*
 * Yields one SQL statement per record: a replace of the parsed EquipmentExp model's serialized
 * columns, or a delete that matches the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns equipment_exp master records from the server into SQL for the local database.
    /// </summary>
    public class EquipmentExpCommitter : CommitterBase
    {
        public EquipmentExpCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			// The table comes from model.TableName here, but the delete writes it out as a
			// literal.
			Model.Master.EquipmentExp model = Model.Master.EquipmentExp.createEquipmentExp(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Only the id field is read.
			yield return UnityLibs.SqlBuilder.delete("equipment_exp",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
