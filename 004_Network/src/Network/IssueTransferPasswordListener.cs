using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		IssueTransferPasswordListener
     *	@brief		リスナー for IssueTransferPassword
     */
    public class IssueTransferPasswordListener : DefaultRequestListener {
        /**	@fn		public IssueTransferPasswordListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public IssueTransferPasswordListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new IssueTransferPasswordResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for IssueTransferPassword
         */
        public interface IEventListener { // for inheritance from listener for IssueTransferPassword
            void OnIssueTransferPassword (IssueTransferPasswordResponse response);
            void OnIssueTransferPasswordFailed (string errorCode);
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

            // Response is set to an IssueTransferPasswordResponse in the constructor, so the cast
            // does not give null.
            listener.OnIssueTransferPassword(Response as IssueTransferPasswordResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success, so failures are not sent to a closed
            // screen.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnIssueTransferPasswordFailed(errorCode);
        }
    }
}
