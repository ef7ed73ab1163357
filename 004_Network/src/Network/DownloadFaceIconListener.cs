using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		DownloadFaceIconListener
     *	@brief		リスナー for DownloadFaceIcon
     */
    public class DownloadFaceIconListener : DefaultRequestListener {
        /**	@fn		public DownloadFaceIconListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public DownloadFaceIconListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new DownloadFaceIconResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for DownloadFaceIcon
         */
        public interface IEventListener { // for inheritance from listener for DownloadFaceIcon
            void OnDownloadFaceIcon (DownloadFaceIconResponse response);
            void OnDownloadFaceIconFailed (string errorCode);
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

            // Response is set to a DownloadFaceIconResponse in the constructor, so the cast does
            // not give null.
            listener.OnDownloadFaceIcon(Response as DownloadFaceIconResponse);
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

            listener.OnDownloadFaceIconFailed(errorCode);
        }
    }
}
