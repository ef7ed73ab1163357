using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		UploadFaceIconListener
     *	@brief		リスナー for UploadFaceIcon
     */
    public class UploadFaceIconListener : DefaultRequestListener {
        /**	@fn		public UploadFaceIconListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public UploadFaceIconListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new UploadFaceIconResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for UploadFaceIcon
         */
        public interface IEventListener { // for inheritance from listener for UploadFaceIcon
            void OnUploadFaceIcon (UploadFaceIconResponse response);
            void OnUploadFaceIconFailed (string errorCode);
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

            // Response is set to an UploadFaceIconResponse in the constructor, so the cast does
            // not give null.
            listener.OnUploadFaceIcon(Response as UploadFaceIconResponse);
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

            listener.OnUploadFaceIconFailed(errorCode);
        }
    }
}
