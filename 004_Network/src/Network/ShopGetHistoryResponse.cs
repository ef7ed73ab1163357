/*
 * Parses the shop purchase-history reply into a list of ShopHistory models plus separate paid and
 * free currency balances, exposes them read-only, and unlike the product-list reply writes nothing
 * into the global user data.
 */
namespace Network
{
	// Response クラス定義
	public class ShopGetHistoryResponse : ResponseBase
	{
		public System.Collections.Generic.List<Model.ShopHistory> History{ get; private set; }
		public long PayUserCurrency{ get; private set; }
		public long FreeUserCurrency{ get; private set; }
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, System.Collections.Generic.Dictionary<string, object> response )
		{
			History = Utils.ModelUserMethods.ParseToList( "history", response, a => Model.ShopHistory.createShopHistory( a ) );
			PayUserCurrency = ( long )ModelsUtil.ModelsHelper.OptionallyGetValue<long>( response, "pay_user_currency", 0, true );
			FreeUserCurrency = ( long )ModelsUtil.ModelsHelper.OptionallyGetValue<long>( response, "free_user_currency", 0, true );
			// complete is called only after all three properties are assigned, so a callback can
			// read them straight away.
			complete();
		}
	}
}
