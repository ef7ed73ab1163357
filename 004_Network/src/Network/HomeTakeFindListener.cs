using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		HomeTakeFindListener
     *	@brief		リスナー for HomeTakeFind
     */
    public class HomeTakeFindListener : DefaultRequestListener {
        /**	@fn		public HomeTakeFindListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public HomeTakeFindListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new HomeTakeFindResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for HomeTakeFind
         */
        public interface IEventListener { // for inheritance from listener for HomeTakeFind
            void OnHomeTakeFind (HomeTakeFindResponse response);
            void OnHomeTakeFindFailed (string errorCode);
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

            // Response is set to a HomeTakeFindResponse in the constructor, so the cast does not
            // give null.
            listener.OnHomeTakeFind(Response as HomeTakeFindResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnHomeTakeFindFailed(errorCode);
        }
    }
}
