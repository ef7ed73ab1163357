/*
 * Hands a game reward request's outcome to one IEventListener, with Response on success and the
 * error code on failure.
 */
using UnityEngine;
using System;

namespace Network
{
	public class CommonTakeGameRewardListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCommonTakeGameReward(CommonTakeGameRewardResponse response);
			void OnCommonTakeGameRewardFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public CommonTakeGameRewardListener(IEventListener listener) {
			this.listener = listener;
			Response = new CommonTakeGameRewardResponse();
		}

		protected override void success() {
			// If the listener is reported destroyed, the reward result is not delivered anywhere
			// by this class.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonTakeGameReward(Response as CommonTakeGameRewardResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonTakeGameRewardFailed(errorCode);
			}
		}	
	}
}
