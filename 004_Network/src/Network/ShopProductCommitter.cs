/*
 * Turns one shop_product master record from the server into SQL for the local database. An update
 * becomes a replace of the serialized ShopProduct model, and a removal becomes a delete of the row
 * with the record's id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns shop_product master records from the server into SQL for the local database.
    /// </summary>
    public class ShopProductCommitter : CommitterBase
    {
        public ShopProductCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ShopProduct model = Model.Master.ShopProduct.createShopProduct(data);

			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			// This is an iterator, so data["id"] is read only when the result is enumerated. A
			// missing or null id throws then.
			yield return UnityLibs.SqlBuilder.delete("shop_product",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
