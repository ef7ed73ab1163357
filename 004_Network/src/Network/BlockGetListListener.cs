/*
 * Bridges a block list request to its caller. The constructor seeds Response with an empty
 * BlockGetListResponse, and success or error calls the matching IEventListener method unless the
 * listener counts as destroyed.
 */
using UnityEngine;
using System;

namespace Network
{
	public class BlockGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBlockGetList(BlockGetListResponse response);
			void OnBlockGetListFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public BlockGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new BlockGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				// The as cast gives null if Response holds any other type.
				listener.OnBlockGetList(Response as BlockGetListResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnBlockGetListFailed(errorCode);
			}
		}	
	}
}
