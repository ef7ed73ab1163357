/*
 * Forwards the result of the party hide-status call. Unlike a code-only failure callback, error
 * passes both the code and the Response object set in the constructor, so the listener can read it
 * on failure too.
 */
using UnityLibs.Network;

namespace Network
{
public class ChangeHideStatusListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnChangeHideStatus(ChangeHideStatusResponse response);
        void OnChangeHideStatusFailed(string errorCode, ChangeHideStatusResponse response);
    }

	public ChangeHideStatusListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new ChangeHideStatusResponse();
	}

	override protected void success()
	{
		// Both callbacks are skipped for a listener reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChangeHideStatus(this.Response as ChangeHideStatusResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChangeHideStatusFailed(errorCode, this.Response as ChangeHideStatusResponse);
		}
	}
	
	private IEventListener listener;
}

}
