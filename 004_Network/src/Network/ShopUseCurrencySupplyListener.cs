/*
 * Forwards the result of the shop currency supply call. Besides the error code, the failure
 * callback receives the ShopUseCurrencySupplyResponse set up in the constructor, the same object
 * that success passes on.
 */
using UnityLibs.Network;

namespace Network
{
public class ShopUseCurrencySupplyListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnShopUseCurrencySupply(ShopUseCurrencySupplyResponse response);
        void OnShopUseCurrencySupplyFailed(string errorCode, ShopUseCurrencySupplyResponse response);
    }

	public ShopUseCurrencySupplyListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new ShopUseCurrencySupplyResponse();
	}

	override protected void success()
	{
		// Neither callback reaches a listener that Utils.Methods.IsDestroyedObject reports as
		// destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnShopUseCurrencySupply(this.Response as ShopUseCurrencySupplyResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnShopUseCurrencySupplyFailed(errorCode, this.Response as ShopUseCurrencySupplyResponse);
		}
	}
	
	private IEventListener listener;
}

}
