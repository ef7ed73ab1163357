/*
 * Builds the SQL for one town_find_material master record: a replace from the parsed model for an
 * update, or a delete by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns town_find_material master records from the server into SQL for the local database.
    /// </summary>
    public class TownFindMaterialCommitter : CommitterBase
    {
        public TownFindMaterialCommitter() : base()
        {
        }

        /// <summary>
        /// An iterator with one yield, so parsing waits until the caller enumerates.
        /// </summary>
        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.TownFindMaterial model = Model.Master.TownFindMaterial.createTownFindMaterial(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// The literal must equal TownFindMaterial's TableName; a missing "id" key throws.
			yield return UnityLibs.SqlBuilder.delete("town_find_material",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
