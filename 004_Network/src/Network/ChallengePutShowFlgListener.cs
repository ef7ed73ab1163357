/*
 * Relays the result of the challenge show-flag call. The constructor keeps the listener and
 * presets Response with a ChallengePutShowFlgResponse, which success passes on, while error passes
 * only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengePutShowFlgListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnChallengePutShowFlg(ChallengePutShowFlgResponse response);
        void OnChallengePutShowFlgFailed(string errorCode);
    }

	public ChallengePutShowFlgListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new ChallengePutShowFlgResponse();
	}

	override protected void success()
	{
		// Nothing is called once Utils.Methods.IsDestroyedObject reports the listener as
		// destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengePutShowFlg(this.Response as ChallengePutShowFlgResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengePutShowFlgFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
