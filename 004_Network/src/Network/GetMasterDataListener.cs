using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		GetMasterDataListener
     *	@brief		リスナー for GetMaster
     */
    public class GetMasterDataListener : DefaultRequestListener {
        /**	@fn		public GetMasterDataListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public GetMasterDataListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new GetMasterDataResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for GetMaster
         */
        public interface IEventListener { // for inheritance from listener for GetMaster
            void OnGetMasterData (GetMasterDataResponse response);
            void OnGetMasterDataFailed (string errorCode);
        }

        private IEventListener listener { get; set; }

        /**	@fn		protected override void success()
         *	@brief	override of success
         */
        protected override void success() {
            // Stops delivery when the listener is a destroyed object, such as a closed screen.
            if (Utils.Methods.IsDestroyedObject(listener)) {
                return ;
            }

            // Response is set to a GetMasterDataResponse in the constructor, so the cast does not
            // give null.
            listener.OnGetMasterData(Response as GetMasterDataResponse);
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

            listener.OnGetMasterDataFailed(errorCode);
        }
    }
}
