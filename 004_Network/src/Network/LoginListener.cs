using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		LoginListener
     *	@brief		リスナー for Login
     */
    public class LoginListener : DefaultRequestListener {
        /**	@fn		public LoginListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public LoginListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new LoginResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for Login
         */
        public interface IEventListener { // for inheritance from listener for Login
            void OnLogin (LoginResponse response);
            void OnLoginFailed (string errorCode, LoginResponse response);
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

            listener.OnLogin(Response as LoginResponse);
        }

        /**	@fn		protected override void error(string errorCode)
         *	@brief	override of error
         */
        protected override void error(string errorCode) {
            // Same destroyed-listener check as success.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            // Unlike the other listeners, a failure also passes the response object along with the
            // error code.
            listener.OnLoginFailed(errorCode, Response as LoginResponse);
        }
    }
}
