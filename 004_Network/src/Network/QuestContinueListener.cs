using UnityEngine;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		QuestContinueListener
     *	@brief		リスナー for QuestContinue
     */
    public class QuestContinueListener : DefaultRequestListener {
        /**	@fn		public QuestContinueListener (IEventListener listener)
         *	@brief	constructor
         *	@param	listener	listener in constructor
         */
        public QuestContinueListener (IEventListener listener) {
            // listener in contractor
            this.listener = listener;

            // pertical override
            Response = new QuestContinueResponse();
        }

        /**	@interface	IEventListener
         *	@brief		listener for QuestContinue
         */
        public interface IEventListener { // for inheritance from listener for QuestContinue
            void OnQuestContinue (QuestContinueResponse response);
            void OnQuestContinueFailed (string errorCode);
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

            // Response is set to a QuestContinueResponse in the constructor, so the cast does not
            // give null.
            listener.OnQuestContinue(Response as QuestContinueResponse);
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

            listener.OnQuestContinueFailed(errorCode);
        }
    }
}
