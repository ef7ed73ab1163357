using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		TutorialPutProgressListener
     *	@brief		リスナー for TutorialPutProgress
     */
    public class TutorialPutProgressListener : DefaultRequestListener {
        /**	@fn		public TutorialPutProgressListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public TutorialPutProgressListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new TutorialPutProgressResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for TutorialPutProgress
         */
        public interface IEventListener { // for inheritance from listener for TutorialPutProgress
            void OnTutorialPutProgress (TutorialPutProgressResponse response);
            void OnTutorialPutProgressFailed (string errorCode);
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

            // Response is set to a TutorialPutProgressResponse in the constructor, so the cast
            // does not give null.
            listener.OnTutorialPutProgress(Response as TutorialPutProgressResponse);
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

            listener.OnTutorialPutProgressFailed(errorCode);
        }
    }
}
