/*
 * Both methods are iterators that yield one statement each: the update parses the record through
 * the EquipmentOption factory and builds a replace from its serialized columns, and the delete
 * matches on the id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns equipment_option master records from the server into SQL for the local database.
    /// </summary>
    public class EquipmentOptionCommitter : CommitterBase
    {
        public EquipmentOptionCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.EquipmentOption model = Model.Master.EquipmentOption.createEquipmentOption(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The single id column, with Eq and no conjunction, forms the whole match, and the
			// record's other fields are ignored.
			yield return UnityLibs.SqlBuilder.delete("equipment_option",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
