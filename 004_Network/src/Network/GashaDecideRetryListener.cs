/*
 * Routes the result of the gasha decide-retry call to an IEventListener. The constructor presets
 * Response with a GashaDecideRetryResponse, which success hands over; error hands over only the
 * code.
 */
using UnityLibs.Network;

namespace Network
{
public class GashaDecideRetryListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnGashaDecideRetry(GashaDecideRetryResponse response);
        void OnGashaDecideRetryFailed(string errorCode);
    }

	public GashaDecideRetryListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new GashaDecideRetryResponse();
	}

	override protected void success()
	{
		// No callback runs for a listener reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnGashaDecideRetry(this.Response as GashaDecideRetryResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnGashaDecideRetryFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
