/*
 * Parses the shop product catalogue into ShopProduct models and the user's currency balance, then
 * pushes that balance and any premium_member entries into the global user data before signalling
 * completion.
 */
namespace Network
{
	// Response クラス定義
	public class ShopGetProductListResponse : ResponseBase
	{
		public long UserCurrency{ get; private set; }
		public System.Collections.Generic.List<Model.ShopProduct> ShopProduct{ get; private set; }
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, System.Collections.Generic.Dictionary<string, object> response )
		{
			UserCurrency = ( long )ModelsUtil.ModelsHelper.OptionallyGetValue<long>( response, "user_currency", 0, true );
			ShopProduct = Utils.ModelUserMethods.ParseToList( "shop_product", response, a => Model.ShopProduct.createShopProduct( a ) );
			// This runs before complete, so callers already see the refreshed balance in
			// gv.Instance.UserData.
			gv.Instance.UserData.SetCurrency( UserCurrency ).OptionallySetPremiumMemberList( Utils.ModelUserMethods.ParseToPremiumMemberList( "premium_member", response ) );
			complete();
		}
	}
}
