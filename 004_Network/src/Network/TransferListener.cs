using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		TransferListener
     *	@brief		リスナー for Transfer
     */
    public class TransferListener : DefaultRequestListener {
        /**	@fn		public TransferListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public TransferListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new TransferResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for Transfer
         */
        public interface IEventListener { // for inheritance from listener for Transfer
            void OnTransfer (TransferResponse response);
            void OnTransferFailed (string errorCode);
        }

        private IEventListener listener { get; set; }

        /**	@fn		protected override void success()
         *	@brief	override of success
         */
        protected override void success() {
            // Stops delivery when the listener is a destroyed object.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            // Response is set to a TransferResponse in the constructor, so the cast does not give
            // null.
            listener.OnTransfer(Response as TransferResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnTransferFailed(errorCode);
        }
    }
}
