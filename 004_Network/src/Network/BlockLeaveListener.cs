/*
 * Delivers the result of a block-leave request to one IEventListener. It passes Response on
 * success or the error code on failure, and skips both calls when IsDestroyedObject reports the
 * listener.
 */
using UnityEngine;
using System;

namespace Network
{
	public class BlockLeaveListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBlockLeave(BlockLeaveResponse response);
			void OnBlockLeaveFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public BlockLeaveListener(IEventListener listener) {
			this.listener = listener;
			// Gives success a BlockLeaveResponse to cast; any other type left in Response reaches
			// the callback as null.
			Response = new BlockLeaveResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnBlockLeave(Response as BlockLeaveResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnBlockLeaveFailed(errorCode);
			}
		}	
	}
}
