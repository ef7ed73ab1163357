using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		DownloadBinaryListener
     *	@brief		リスナー for DownloadBinary
     */
    public class DownloadBinaryListener : DefaultRequestListener {
        /**	@fn		public DownloadBinaryListener (IEventListener listener, string fileName)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public DownloadBinaryListener (IEventListener listener, string fileName) {
            // listener in contractor
            this.listener = listener;
            // Stored here and returned with the response, so the caller knows which file the bytes
            // are for.
            this.fileName = fileName;

            // pertical override
            Response = new DownloadBinaryResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for DownloadBinary
         */
        public interface IEventListener { // for inheritance from listener for DownloadBinary
            void OnDownloadBinary (DownloadBinaryResponse response, string fileName);
            void OnDownloadBinaryFailed (string errorCode);
        }

        private IEventListener listener { get; set; }

        private string fileName { get; set; }

        /**	@fn		protected override void success()
         *	@brief	override of success
         */
        protected override void success() {
            // Stops delivery when the listener is a destroyed object.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnDownloadBinary(Response as DownloadBinaryResponse, fileName);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Failures carry only the error code, not the file name.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnDownloadBinaryFailed(errorCode);
        }
    }
}
