using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		MockTestListener
     *	@brief		リスナー for MockTest
     */
    public class MockTestListener : DefaultRequestListener {
        /**	@fn		public MockTestListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public MockTestListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new MockTestResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for MockTest
         */
        public interface IEventListener { // for inheritance from listener for MockTest
            void OnMockTest (MockTestResponse response);
            void OnMockTestFailed (string errorCode);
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

            // Response is set to a MockTestResponse in the constructor, so the cast does not give
            // null.
            listener.OnMockTest(Response as MockTestResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnMockTestFailed(errorCode);
        }
    }
}
