using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		HomeEnterListener
     *	@brief		リスナー for HomeEnter
     */
    public class HomeEnterListener : DefaultRequestListener {
        /**	@fn		public HomeEnterListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public HomeEnterListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new HomeEnterResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for HomeEnter
         */
        public interface IEventListener { // for inheritance from listener for HomeEnter
            void OnHomeEnter (HomeEnterResponse response);
            void OnHomeEnterFailed (string errorCode);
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

            // Response is set to a HomeEnterResponse in the constructor, so the cast does not give
            // null.
            listener.OnHomeEnter(Response as HomeEnterResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnHomeEnterFailed(errorCode);
        }
    }
}
