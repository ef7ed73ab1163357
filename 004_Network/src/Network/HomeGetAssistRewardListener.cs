using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		HomeGetAssistRewardListener
     *	@brief		リスナー for HomeGetAssistReward
     */
    public class HomeGetAssistRewardListener : DefaultRequestListener {
        /**	@fn		public HomeGetAssistRewardListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public HomeGetAssistRewardListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new HomeGetAssistRewardResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for HomeGetAssistReward
         */
        public interface IEventListener { // for inheritance from listener for HomeGetAssistReward
            void OnHomeGetAssistReward (HomeGetAssistRewardResponse response);
            void OnHomeGetAssistRewardFailed (string errorCode);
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

            // Response is set to a HomeGetAssistRewardResponse in the constructor, so the cast
            // does not give null.
            listener.OnHomeGetAssistReward(Response as HomeGetAssistRewardResponse);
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

            listener.OnHomeGetAssistRewardFailed(errorCode);
        }
    }
}
