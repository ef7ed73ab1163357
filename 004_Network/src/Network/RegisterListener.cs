using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		RegisterListener
     *	@brief		リスナー for Register
     */
    public class RegisterListener : DefaultRequestListener {
        /**	@fn		public RegisterListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public RegisterListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new RegisterResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for Register
         */
        public interface IEventListener { // for inheritance from listener for Register
            void OnRegister (RegisterResponse response);
            void OnRegisterFailed (string errorCode);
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

            // Response is set to a RegisterResponse in the constructor, so the cast does not give
            // null.
            listener.OnRegister(Response as RegisterResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            listener.OnRegisterFailed(errorCode);
        }
    }
}
