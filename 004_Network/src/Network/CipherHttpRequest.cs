/*
 * Wraps a prepared ContainerHttpRequest in a DefaultHttpRequest subclass and starts it. Its send
 * and getResult overrides only call the base class, so all sending and result handling happens
 * there.
 */
using Network;
using System;

namespace Network
{
	public class CipherHttpRequest : DefaultHttpRequest
	{
		public CipherHttpRequest(UnityLibs.Network.ContainerHttpRequest request, IEventListener target, Action<bool> sendAction, bool retried, RequestOption[] options)
			: base(request, target, sendAction, retried, options)
		{
		}
		
		public static void send(UnityLibs.Network.ContainerHttpRequest request, IEventListener target, RequestOption[] options)
		{
			// sendAction is set to null first so the lambda below can refer to itself. Each call
			// builds a new CipherHttpRequest with the retried flag it is given and passes the same
			// action along.
			Action<bool> sendAction = null;
			sendAction = retried =>
			{
				new CipherHttpRequest(request, target, sendAction, retried, options).send(); 
			};
			
			// The first attempt always starts with retried set to false.
			sendAction(false);
		}
		
		public override void send()
		{
			base.send();
		}
		
		protected override System.Collections.Generic.Dictionary<string, object> getResult(object result)
		{
			return base.getResult(result);
		}
	}
}
