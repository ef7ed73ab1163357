using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		SelectSaveDataListener
     *	@brief		リスナー for SelectSaveData
     */
    public class SelectSaveDataListener : DefaultRequestListener {
        /**	@fn		public SelectSaveDataListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public SelectSaveDataListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new SelectSaveDataResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for SelectSaveData
         */
        public interface IEventListener { // for inheritance from listener for SelectSaveData
            void OnSelectSaveData (SelectSaveDataResponse response);
            void OnSelectSaveDataFailed (string errorCode);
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

            // Response is set to a SelectSaveDataResponse in the constructor, so the cast does not
            // give null.
            listener.OnSelectSaveData(Response as SelectSaveDataResponse);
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

            listener.OnSelectSaveDataFailed(errorCode);
        }
    }
}
