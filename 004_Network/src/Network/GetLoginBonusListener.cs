using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		GetLoginBonusListener
     *	@brief		リスナー for GetLoginBonus
     */
    public class GetLoginBonusListener : DefaultRequestListener {
        /**	@fn		public GetLoginBonusListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public GetLoginBonusListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new GetLoginBonusResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for GetLoginBonus
         */
        public interface IEventListener { // for inheritance from listener for GetLoginBonus
            void OnGetLoginBonus (GetLoginBonusResponse response);
            void OnGetLoginBonusFailed (string errorCode);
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

            // Response is set to a GetLoginBonusResponse in the constructor, so the cast does not
            // give null.
            listener.OnGetLoginBonus(Response as GetLoginBonusResponse);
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

            listener.OnGetLoginBonusFailed(errorCode);
        }
    }
}
