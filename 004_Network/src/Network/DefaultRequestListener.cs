using System;
using UnityEngine;
using System.Collections.Generic;
using Network;
using UnityLibs.Network;
using Utils;

namespace Network {
    /**	@class		DefaultRequestListener
     *	@brief		implementation of OnFalls, Progress, Success and OnError . TempRequest processes other than Final Resuqest use this inheritance.
     */
    public abstract class DefaultRequestListener : DefaultHttpRequest.IEventListener {

        /** HTTP接続時のUI表示調整用 */
        public class LoadingParam {
            /// <summary>
            /// Filled from request options in the DefaultHttpRequest constructor and passed in
            /// through SetLoadingParam before the request starts.
            /// </summary>
            public bool IsDisableNowLoading;
            public bool IsSetNewPosition;
            public bool IsEnableFilter;
            public bool IsEnableInvisibleFilter;
            public int X;
            public int Y;
        }
        
        protected LoadingParam LoadParam { get; set; }
        /** レスポンス基底インスタンス */
        protected ResponseBase Response { get; set; }

        // ローディングライン表示用
        Utils.ViewerSwitcher connectingViewer;
        // フィルター表示用
        Utils.ViewerSwitcher globalFilter;
        // 不可視フィルター表示用
        Utils.ViewerSwitcher invisibleGlobalFilter;

        public void SetLoadingParam(LoadingParam param) {
            LoadParam = param;
        }

        /**	@fn		public void onStart ()
         *	@brief	implementation of DefaultHttpRequest.IEventListener.onStart
         */
        public void onStart() {
            // Each viewer is wrapped once, on first start, and only if gv has the object; later
            // starts reuse the wrapper.
            if (UniqueComponent<gv>.Instance.ConnectingViewer != null && connectingViewer == null) {
                connectingViewer = new Utils.ViewerSwitcher(UniqueComponent<gv>.Instance.ConnectingViewer, false);
            }
            if (UniqueComponent<gv>.Instance.GlobalFilter != null && globalFilter == null) {
                globalFilter = new Utils.ViewerSwitcher(UniqueComponent<gv>.Instance.GlobalFilter, false);
            }
            if (UniqueComponent<gv>.Instance.InvisibleGlobalFilter != null && invisibleGlobalFilter == null) {
                invisibleGlobalFilter = new Utils.ViewerSwitcher(UniqueComponent<gv>.Instance.InvisibleGlobalFilter, false);
            }
            if (connectingViewer != null) {
                // LoadParam must be set before onStart; it is read without a null check.
                if (!LoadParam.IsDisableNowLoading) {
                    connectingViewer.Show();
                }

                // Position is reset every start, so a custom position from an earlier request does
                // not carry over.
                if (LoadParam.IsSetNewPosition) {
                    connectingViewer.SetPosition(LoadParam.X, LoadParam.Y);
                }
                else {
                    connectingViewer.SetDefaultPosition();
                }
            }

            if (globalFilter != null && LoadParam.IsEnableFilter) {
                globalFilter.Show();
            }
            
            if (invisibleGlobalFilter != null && LoadParam.IsEnableInvisibleFilter) {
                invisibleGlobalFilter.Show();
            }
        }

        /**	@fn		public void onProgress (float progress)
         *	@brief	implementation of DefaultHttpRequest.IEventListener.onProgress
         *	@param	progress	progress of HTTP transfer
         */
        public void onProgress(float progress) {
        }

        /**	@fn		public void onSuccess (DefaultHttpRequest.DefaultField field, 
                                                  Dictionary&lt;string, object&gt; result)
         *	@brief	Events of when response parsing of API is successful
         *	@param	field	default field in response of API
         *	@param	result	result of response parsing of API
         */
        public virtual void onSuccess(DefaultHttpRequest.DefaultField field, Dictionary<string, object> result) {
            // Response must be set by the subclass constructor; success and complete run only
            // after Response calls the callback.
            Response.success(new HttpRequestCompleteCallback(() => {
                    CallSuccess();
                    CallComplete();
                }), field, result);
        }

        /**	@fn		public void onSuccess (string result)
         *	@brief	Events of response parsing of string data success
         *	@param	result	result of response parsing
         */
        public virtual void onSuccess(string result) {
            Response.success(new HttpRequestCompleteCallback(() => {
                    CallSuccess();
                    CallComplete();
                }), result);
        }

        /**	@fn		public void onSuccess (Texture2D result)
         *	@brief	Events of response parsing of Texture2D data success
         *	@param	result	result of response parsing
         */
        public virtual void onSuccess(Texture2D result) {
            Response.success(new HttpRequestCompleteCallback(() => {
                    CallSuccess();
                    CallComplete();
                }), result);
        }

        /**	@fn		public void onSuccess (byte[] result)
         *	@brief	Events of response parsing of byte[] data success
         *	@param	result	result of response parsing
         */
        public virtual void onSuccess(byte[] result) {
            Response.success(new HttpRequestCompleteCallback(() => {
                    CallSuccess();
                    CallComplete();
                }), result);
        }

        /**	@fn		public void onError (UnityLibs.Network.HttpResponse response,
                                                DefaultHttpRequest.DefaultField field, 
                                                Dictionary&lt;string, object&gt; result)
         *	@brief	Events of when response parsing of API is failed
         *	@param	response	API connect response
         *	@param	field	    default field in response of API
         *	@param	result	    result of response parsing of API
         */
        public virtual void onError(UnityLibs.Network.HttpResponse response, DefaultHttpRequest.DefaultField field, Dictionary<string, object> result) {
            // The code is copied before the callback, so CallError gets the code of this reply.
            var resultCode = field.Code;
            Response.error(new HttpRequestCompleteCallback(() => {
                    CallError(resultCode);
                    CallComplete();
                }), resultCode, field, result);
        }

        /**	@fn		protected abstract void success ()
         *	@brief	abstract of response parsing finished successfully
         */
        protected abstract void success();

        /**	@fn		protected abstract void error ()
         *	@brief	abstract of response parsing failed
         */
        protected abstract void error(string errorCode);

        /**	@fn		protected virtual void complete ()
         *	@brief	abstract of any response parsing is finished
         */
        protected virtual void complete() {
            // Hides every viewer whether or not it was shown for this request.
            if (connectingViewer != null) {
                connectingViewer.Hide();
            }
            if (globalFilter != null) {
                globalFilter.Hide();
            }
            if (invisibleGlobalFilter != null) {
                invisibleGlobalFilter.Hide();
            }
        }

        /// <summary>
        /// Exceptions from subclass handlers are swallowed, so a failing success still lets
        /// CallComplete hide the loading UI.
        /// </summary>
        private void CallSuccess() {
            try {
                success();
            }
            catch(Exception) {
            }
        }

        private void CallError(string resultCode) {
            try {
                error(resultCode);
            }
            catch(Exception) {
            }
        }

        private void CallComplete() {
            try {
                complete();
            }
            catch(Exception) {
            }
        }
    }
}
