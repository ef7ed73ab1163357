/*
 * Routes the outcome of a block-add request to a caller's IEventListener. On success it passes
 * Response, and on error it passes the code. Both calls are dropped once
 * Utils.Methods.IsDestroyedObject reports the listener.
 */
using UnityEngine;
using System;

namespace Network
{
	public class BlockAddListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBlockAdd(BlockAddResponse response);
			void OnBlockAddFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public BlockAddListener(IEventListener listener) {
			this.listener = listener;
			Response = new BlockAddResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				// The as cast hands null to the callback if Response no longer holds a
				// BlockAddResponse.
				listener.OnBlockAdd(Response as BlockAddResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnBlockAddFailed(errorCode);
			}
		}	
	}
}
