/*
 * Turns one shop_currency master record, given as a column-to-value dictionary, into one SQL
 * statement. An update becomes a replace of the parsed ShopCurrency model's columns, and a removal
 * becomes a delete keyed on id.
 */
using System.Collections.Generic;

using Model;
namespace Network
{
    /// <summary>
    /// Turns shop_currency master records from the server into SQL for the local database.
    /// </summary>
    public class ShopCurrencyCommitter : CommitterBase
    {
        public ShopCurrencyCommitter() : base()
        {
        }

        public override IEnumerable<string> createUpdateSql(IDictionary<string, object> data)
        {
			Model.Master.ShopCurrency model = Model.Master.ShopCurrency.createShopCurrency(data);

			// The column list comes from model.serialize(), so the statement covers whatever
			// columns the model writes out.
			yield return UnityLibs.SqlBuilder.replace(
					model.TableName,
					model.serialize().ToArray()
			);
        }

		public override IEnumerable<string> createDeleteSql(IDictionary<string, object> data)
        {
			yield return UnityLibs.SqlBuilder.delete("shop_currency",
					new UnityLibs.Column("id",  data["id"].ToString(), UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.None)
			);
        }
    }
}
