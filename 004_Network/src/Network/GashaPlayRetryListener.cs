/*
 * Routes the result of the gasha play-retry call. Response is preset to a GashaPlayRetryResponse
 * in the constructor; success passes that object to the listener, and error passes only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class GashaPlayRetryListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnGashaPlayRetry(GashaPlayRetryResponse response);
        void OnGashaPlayRetryFailed(string errorCode);
    }

	public GashaPlayRetryListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new GashaPlayRetryResponse();
	}

	override protected void success()
	{
		// This is skipped when the listener is reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnGashaPlayRetry(this.Response as GashaPlayRetryResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnGashaPlayRetryFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
