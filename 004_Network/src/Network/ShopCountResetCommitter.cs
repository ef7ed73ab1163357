/*
 * Turns one shop_count_reset master record into SQL for the local database. An update parses the
 * dictionary into a ShopCountReset model and replaces its row with the serialized columns, and a
 * removal deletes by id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns shop_count_reset master records from the server into SQL for the local database.
    /// </summary>
    public class ShopCountResetCommitter : CommitterBase
    {
        public ShopCountResetCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ShopCountReset model = Model.Master.ShopCountReset.createShopCountReset(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// Only the id is read from the record, and the read happens on enumeration. A record
			// without an id throws at that point.
			yield return UnityLibs.SqlBuilder.delete("shop_count_reset",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
