/**
 * @file   DefaultHttpRequest.cs
 *
 * @brief  DefaultHttpReauest class
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;
using UnityLibs.Network;
using Utils;
    
namespace Network {
    /** @class  DefaultHttpRequest
     *  @brief  HTTP Request class for default process
     */
    public partial class DefaultHttpRequest : HttpClient.IEventListener {
        /** @class	DefaultField
         *
         *  @brief	Link Default Field
         */
        public class DefaultField {
            /**	@fn		public DefaultField(Dictionary&lt;string, object&gt; response)
             *	@brief	safety swich on the base of MiniJSON 
             *	@param	response	JSON Response
             */
            public DefaultField(Dictionary<string, object> response) {
                // A null response leaves every property at its default: strings and objects null,
                // DeviceType 0.
                if (response == null)
                    return;

                object _resultCode;
                // Each key is read only when present and non-null, so a missing or null key leaves
                // that property at its default; a value of another type makes the cast throw out
                // of the constructor.
                if (response.TryGetValue ("result_code", out _resultCode))
                    if (_resultCode != null)
                        Code = (string)_resultCode;

                object _serverDateTime;
                if (response.TryGetValue ("server_date_time", out _serverDateTime))
                    if (_serverDateTime != null)
                        Time = (string)_serverDateTime;
                
                object _lastAppVersion;
                if (response.TryGetValue ("last_app_version", out _lastAppVersion))
                    if (_lastAppVersion != null)
                        Version = (string)_lastAppVersion;

                object _sessionId;
                if (response.TryGetValue ("session_id", out _sessionId))
                    if (_sessionId != null)
                        SessionId = (string)_sessionId;

                object _masterUpdateDate;
                if (response.TryGetValue ("master_update_date", out _masterUpdateDate))
                    if (_masterUpdateDate != null)
                        LastUpdateDate = (List<object>)_masterUpdateDate;

                object _errorInfo;
                if (response.TryGetValue ("error_info", out _errorInfo))
                    if (_errorInfo != null)
                        ErrorInfo = Model.ErrorInfo.createErrorInfo((Dictionary<string, object>)_errorInfo);

                object _maintenanceInfo;
                if (response.TryGetValue ("maintenance", out _maintenanceInfo))
                    if (_maintenanceInfo != null)
                        MaintenanceInfo = Model.MaintenanceInfo.createMaintenanceInfo((Dictionary<string, object>)_maintenanceInfo);

                object _webDomain;
                if (response.TryGetValue ("web_domain", out _webDomain))
                    if (_webDomain != null)
                        WebDomain = (string)_webDomain;

                object _deviceType;
                if (response.TryGetValue ("device_type", out _deviceType))
                    if (_deviceType != null)
                        DeviceType = (long)response["device_type"];
            }

            /** バージョン */
            public string Version { get; private set; }
            /** 結果コード */
            public string Code { get; private set; }
            /** サーバ時刻 */
            public string Time { get; private set; }
            /** セッションID */
            public string SessionId { get; private set; }
            /** web表示用ドメイン名 */
            public string WebDomain { get; private set; }
            /** dataType */
            public long DeviceType { get; private set; }
            /** マスタ更新日時リスト */
            public List<object> LastUpdateDate { get; private set; }
            /** エラーリスト */
            public Model.ErrorInfo ErrorInfo { get; private set; }
            /** メンテナンスフラグ */
            public Model.MaintenanceInfo MaintenanceInfo { get; private set; }
            /** リクエストパラメータのトレース */
            public Hashtable RequestBody { get; set; }
        }

        /** リクエスト */
        public UnityLibs.Network.ContainerHttpRequest Request { get; private set; }
        /** リスナー */
        public IEventListener Target { get; private set; }
        /** リトライ時に再度送信を実行するインターフェース */
        private System.Action<bool> SendingProcess { get; set; }
        /** エラーを抑制させるか */
        private bool SuppressErrorHandling { get; set; }
        /** レスポンスを抑制させるか */
        private bool SuppressResponseHandling { get; set; }
        /** エラー抑制するエラー処理で使うアクション */
        private List<ErrorHandlerHelper.ErrorAction> SuppressErrorActionList { get; set; }
        /** マスタ更新判定を行わないか */
        private bool DoNotMasterUpdate { get; set; }
        /** リクエスト送信時のログインカウント */
        private ulong CurrentLoginCount { get; set; }
        /** このリストに該当するエラーの場合、エラー処理を切る */
        private HashSet<string> ResultCodeThatSuppressErrorHandling { get; set; }

        /// <summary>
        /// Put into result_code when a success body cannot be parsed into a JSON object, so isError
        /// routes it to error handling like any other server code.
        /// </summary>
        public const string ResultCodeOfJSONDeserializeToFail = "Json.Deserialize to fail";

        /// タイトルへ戻る処理を実行した時点のログインカウント。これ以前のリクエストのエラー処理は取り消す。
        private static ulong reloginTimingLoginCount = 0;

        /**	@fn			public DefaultHttpRequest(UnityLibs.Network.ContainerHttpRequest request,
         * 										  IEventListener target)
         *	@brief		constructor
         *	@param		request		The request
         *	@param		target		Target for a response
         *	@param		options		option
         */
        public DefaultHttpRequest(
                UnityLibs.Network.ContainerHttpRequest request, 
                IEventListener target,
                System.Action<bool> sendingProcess,
                bool retried,
                RequestOption[] options) {

            Request = request;
            Target = target;
            SendingProcess = sendingProcess;

            // リクエストオプション初期化
            SuppressErrorHandling = false;
            // Defaults are set before the options loop, so only options actually passed turn them
            // on.
            DoNotMasterUpdate = false;
            SuppressResponseHandling = false;
            SuppressErrorActionList = null;

            // ローディングパラメータ
            DefaultRequestListener.LoadingParam parameter = new DefaultRequestListener.LoadingParam();

            // Options match by exact type, so subclasses of an option type are ignored; a repeated
            // option of the same type overwrites the earlier one. Without
            // LimitedToSuppressErrorHandling the code list stays null, which callErrorHandling
            // treats as no list.
            if (options != null) {
                foreach(var option in options) {
                    var optionType = option.GetType();
                    if (optionType == typeof(RequestOption.SuppressErrorHandling)) {
                        SuppressErrorHandling = true;
                    
                    } else if (optionType == typeof(RequestOption.DisableNowLoading)) {
                        parameter.IsDisableNowLoading = true;

                    } else if (optionType == typeof(RequestOption.SetNowLoadingPosition)) {
                        var tmp = (RequestOption.SetNowLoadingPosition)option;
                        parameter.IsSetNewPosition = true;
                        parameter.X = tmp.X;
                        parameter.Y = tmp.Y;

                    } else if (optionType == typeof(RequestOption.SuppressMasterUpdate)) {
                        DoNotMasterUpdate = true;

                    } else if (optionType == typeof(RequestOption.EnableFilter)) {
                        parameter.IsEnableFilter = true;

                    } else if (optionType == typeof(RequestOption.EnableInvisibleFilter)) {
                        parameter.IsEnableInvisibleFilter = true;

                    } else if (optionType == typeof(RequestOption.SuppressResponseHandling)) {
                        SuppressResponseHandling = true;

                    } else if (optionType == typeof(RequestOption.SuppressErrorAction)) {
                        var tmp = (RequestOption.SuppressErrorAction)option;
                        SuppressErrorActionList = tmp.ActionList;

                    } else if (optionType == typeof(RequestOption.LimitedToSuppressErrorHandling)) {
                        var tmp = (RequestOption.LimitedToSuppressErrorHandling)option;
                        ResultCodeThatSuppressErrorHandling = tmp.ResultCodeList;
                    }
                }
            }

            // ローディングパラメータのセット
            target.SetLoadingParam(parameter);

            // Header and body fields are set before build() below, so they are part of the built
            // request.
            Request.Header["Content-Type"] = @"application/x-www-form-urlencoded";
            Request.Body["app_version"] = NativePlugins.VersionInformation.ApplicationVersion;
            // The device type sent is always the Android value, whatever the running platform.
            Request.Body["device_type"] = (int)Define.DeviceType.Android;

            // Captures the login count at send time; callErrorHandling compares it with later
            // counts to cancel stale error actions.
            CurrentLoginCount = UniqueComponent<gv>.Instance.LoginCount;

            // Exact type comparison, so subclasses of these request types get no retry_flg. For a
            // first send retried is false and the flag is "0"; a resend from the Retry error
            // action passes true and gives "1".
            if (Request.GetType() == typeof(QuestEndRequest)
            || Request.GetType() == typeof(SingleBattleEndBattleRequest)
            || Request.GetType() == typeof(ArenaBattleEndBattleRequest)
            || Request.GetType() == typeof(MultiBattleEndBattleRequest)) {
                Request.Body["retry_flg"] = !retried ? "0" : "1";
            }
            Request.build();
        }

        /**	@fn		public virtual Dictionary&lt;string, object&gt; getResult(object result)
         *	@brief	security keeping of data
         *	@param	result		data to be checked
         *	@return	data to be checked
         */
        protected virtual Dictionary<string, object> getResult(object result) {
            // Returns null when result is not a dictionary, including a null result from the
            // parse-failure fallback.
            return result as Dictionary<string, object>;
        }

        /**	@fn		public void onStart(HttpClient http)
         *	@brief	Events of the start of HTTP processing.
         *	@param	http	HttpClient instance
         */
        public void onStart(HttpClient http) {
            // Forwards to the target, whose loading parameters were already set in the
            // constructor.
            Target.onStart();
        }

        /**	@fn		public void onProgress(HttpClient http, float progress)
         *	@brief	HTTP processing events in process.
         *	@param	http		HttpClient instance
         *	@param	progress	Plogress of data transfer (primarily for data transmission)
         */
        public void onProgress(HttpClient http, float progress) {
            Target.onProgress(progress);
        }

        /**	@fn		public void onSuccess(HttpClient http, 
         * 										  _Model.HttpResponse _response)
         *	@brief	http connect success
         *	@param	http		HttpClient instance
         *	@param	_response	connect result
         */
        public void onSuccess(HttpClient http, HttpResponse response) {

            // Checked before isTexture, so a texture request with no image goes through JSON
            // handling and never reaches the texture branch.
            if (isJson(response)) {
                Dictionary<string, object> json = null;
                // The first action parses the body into the captured json variable and the second
                // consumes it, so json is the state shared between them.
                Utils.CoroutinesProcessor.Add(Utils.Methods.AsyncCoroutine(new System.Action(() => {
                    try {
                        json = Json.Deserialize(response.Body) as Dictionary<string, object>;
                    }
                    catch(Exception) {
                    }
                    // Also taken when the body parses to something that is not an object, since
                    // the as cast yields null; the fallback includes a result key so
                    // json["result"] below does not throw.
                    if (json == null) {
                        json = new Dictionary<string, object>() {
                            { "result", null },
                            { "result_code", ResultCodeOfJSONDeserializeToFail }
                        };
                    }
                }), new System.Action(() => {
                    var data = new DefaultField(json);
                    // Keeps the request body on the field so listeners can see what was sent.
                    data.RequestBody = http.Request.Body;

                    // Runs before the error check, so session id, server time and web domain are
                    // updated even when the result code is an error.
                    setCommonParam(data);

                    // Deferred dispatch: success or error reaches the target only when this action
                    // runs, either directly or from the master updater.
                    var complete = new System.Action( () => {
                        if (isError(data)) {
                            callErrorHandling(http, response, data, getResult(json["result"]));
                        }
                        else {
                            callResponseHandling (data, () => {
                                Target.onSuccess(data, getResult(json["result"]));
                            });
                        }
                    });

                    if (!DoNotMasterUpdate) {
                        // Unless SuppressMasterUpdate was given, the master updater receives the
                        // update-date list (null if the key was absent) and calls complete itself.
                        UniqueComponent<MasterUpdater>.Instance.RegisterWantToUpdateMasters(data.LastUpdateDate, complete);
                    }
                    else {
                        complete();
                    }
                })));
            }
            else if (isText()) {
                // Text bodies are handed over raw, with no result code check and no master update.
                Target.onSuccess(response.Body);
            }
            else if (isTexture()) {
                Target.onSuccess(response.Image);
            }
            else if (isByte()) {
                Target.onSuccess(response.Binary);
            }
        }

        /**	@fn		public void onError(HttpClient http, 
         * 										  _Model.HttpResponse _response)
         *	@brief	connect failed
         *	@param	http		HttpClient instance
         *	@param	_response	connect result
         */
        public void onError(HttpClient http, HttpResponse response) {
            var json = new Dictionary<string, object>();
            // Only JSON and text bodies are parsed; for other types the empty dictionary gives a
            // DefaultField with null Code.
            if (Request.Type == HttpRequest.RequestType.Json
            ||  Request.Type == HttpRequest.RequestType.Text) {
                json = Json.Deserialize(response.Body) as Dictionary<string, object>;
            }
            // An error body that does not parse to an object yields a null dictionary, so the
            // DefaultField has all defaults; the result passed on is always null here.
            callErrorHandling(http, response, new DefaultField(json), null);
        }

        private void callResponseHandling(DefaultField field, System.Action onComplete) {
            // ResponseHandlerHelper gets to run first and invokes onComplete through its callback;
            // with SuppressResponseHandling the target is called at once.
            if (!SuppressResponseHandling) {
                UniqueComponent<ResponseHandlerHelper>.Instance.Process(() => {
                    onComplete.Invoke();
                });
            }
            else {
                onComplete.Invoke();
            }
        }

        private void callErrorHandling(HttpClient http, 
                                       HttpResponse response, 
                                       DefaultField field, 
                                       Dictionary<string, object> result) {
            // Central error handling runs unless SuppressErrorHandling is set or the code is in
            // the limited list. Example: list {"E1"} and code "E1" goes straight to
            // Target.onError; code "E2" goes through ErrorHandlerHelper.
            if (!SuppressErrorHandling && (ResultCodeThatSuppressErrorHandling == null
            || !ResultCodeThatSuppressErrorHandling.Contains(field.Code))) {
                // True when a return to title already happened at this request's login count or
                // later, or when the player logged in again since the send. Example: sent at count
                // 3, a title return then sets the static to 3, so 3 >= 3 cancels; a request sent
                // at count 4 is not cancelled. While both counts are still 0, 0 >= 0 also cancels.
                Func<bool> isCancel = () => {
                    return 
                        reloginTimingLoginCount >= CurrentLoginCount ||
                        CurrentLoginCount < UniqueComponent<gv>.Instance.LoginCount;
                };
                
                // The helper receives isCancel too and calls back with the action it chose for
                // this code.
                UniqueComponent<ErrorHandlerHelper>.Instance.Process(field.Code, field.ErrorInfo, field.MaintenanceInfo, (ErrorHandlerHelper.ErrorAction ErrorAction) => {
                    
                    // A suppressed action only skips the navigation step; Target.onError is still
                    // called in every case except Retry.
                    bool actionSuppressed = SuppressErrorActionList != null && 
                                            SuppressErrorActionList.Contains(ErrorAction);

                    switch (ErrorAction) {

                    // リトライ
                    case ErrorHandlerHelper.ErrorAction.Retry:
                        // リトライ処理へ
                        SendingProcess.Invoke(true);
                        break;
                    // タイトルへ
                    case ErrorHandlerHelper.ErrorAction.ReturnTitle:
                        if (!isCancel.Invoke() && !actionSuppressed) {
                            // Recorded before navigating, so errors of any other request sent at
                            // this login count or earlier are cancelled afterwards.
                            reloginTimingLoginCount = CurrentLoginCount;
                            UniqueComponent<ErrorHandlerHelper>.Instance.GetReturnTitleAction().Invoke();
                        }
                        Target.onError(response, field, result);
                        break;
                    
                    // ホームへ
                    case ErrorHandlerHelper.ErrorAction.ReturnHome:
                        if (!isCancel.Invoke() && !actionSuppressed) {
                            UniqueComponent<ErrorHandlerHelper>.Instance.GetReturnHomeAction().Invoke();
                        }
                        Target.onError(response, field, result);
                        break;
                    
                    // アップデート案内へ
                    case ErrorHandlerHelper.ErrorAction.UpdateApplication:
                        if (!isCancel.Invoke() && !actionSuppressed) {
                            UniqueComponent<ErrorHandlerHelper>.Instance.GetUpdateApplicationAction().Invoke();;
                        }
                        Target.onError(response, field, result);
                        break;
                    default:
                        Target.onError(response, field, result);
                        break;
                    }
                }, isCancel);
            }
            else {
                // Suppressed handling still reports the error to the target, with no navigation
                // and no retry.
                Target.onError(response, field, result);
            }
        }

        /**	@fn		public virtual void send()
         *	@brief	execute HTTP Request
         */
        public virtual void send() {
            // Passes this instance as the listener, so HttpClient events come back through
            // onStart, onProgress, onSuccess and onError.
            HttpClient.send(Request, this);
        }

        /**	@fn		public static void send(UnityLibs.Network.ContainerHttpRequest request,
         * 								    IEventListener target)
         *	@brief	simple HTTP request
         *	@param	request		HttpRequest instance
         *	@param	target		HttpEvent instance
         */
        public static void send(UnityLibs.Network.ContainerHttpRequest request, 
                                IEventListener target, 
                                RequestOption[] options) {

            // Assigned null first so the lambda can refer to itself: each retry calls
            // sendingProcess(true) and builds a new instance with the same request, target and
            // options.
            System.Action<bool> sendingProcess = null;
            sendingProcess = (bool retried) => {
                var instance = new DefaultHttpRequest(request, target, sendingProcess, retried, options);
                instance.send();
            };
            // The first send is not a retry, so end-of-battle requests carry retry_flg "0".
            sendingProcess(false);
        }

        #region check
        private bool isJson(HttpResponse response) {
            // A texture request whose reply was no image carries the server's JSON instead.
            return Request.Type == HttpRequest.RequestType.Json
                || (Request.Type == HttpRequest.RequestType.Texture && response.Image == null);
        }

        /// <summary>
        /// Text, texture and byte checks only look at the request type; onSuccess tries them after
        /// isJson in that order.
        /// </summary>
        private bool isText() {
            return Request.Type == HttpRequest.RequestType.Text;
        }

        private bool isTexture() {
            return Request.Type == HttpRequest.RequestType.Texture;
        }
        
        private bool isByte() {
            return Request.Type == HttpRequest.RequestType.Byte;
        }

        private bool isError(DefaultField data) {
            // Any code other than S0000 counts as an error, including a null code and the
            // parse-failure code.
            return data.Code != "S0000";
        }

        private static void setCommonParam(DefaultField field) {

            // Empty or missing values leave the shared globals unchanged.
            if (!string.IsNullOrEmpty(field.SessionId)) {
                UniqueComponent<gv>.Instance.SessionId = field.SessionId;
            }
            
            // If TimeNow cannot be built from the server string, Now keeps the value read before
            // the attempt.
            if (!string.IsNullOrEmpty(field.Time)) {
                var now = UniqueComponent<gv>.Instance.Now;
                try {
                    UniqueComponent<gv>.Instance.Now = new gv.TimeNow(field.Time);
                } catch {
                    UniqueComponent<gv>.Instance.Now = now;
                }
            }

            // Same rule as the session id: only a non-empty domain replaces the stored one.
            if (!string.IsNullOrEmpty(field.WebDomain)) {
                UniqueComponent<gv>.Instance.WebDomain = field.WebDomain;
            }
        }
        #endregion

        /** @interface  IEventListener
         *  @brief      HTTP Event Listener
         */
        public interface IEventListener {
            void onStart();
            void onProgress(float progress);
            /// <summary>
            /// Receives the parsed default fields and the result object, which is null when result
            /// is not a dictionary.
            /// </summary>
            void onSuccess(DefaultField field, Dictionary<string, object> result);
            void onSuccess(string result);
            void onSuccess(Texture2D result);
            void onSuccess(byte[] result);
            /// <summary>
            /// Called for HTTP failures and for server error codes; response and field are always
            /// passed, result may be null.
            /// </summary>
            void onError(HttpResponse response, DefaultField field, Dictionary<string, object> result);
            /// <summary>
            /// Called once from the DefaultHttpRequest constructor before the request is sent, so
            /// onStart can use the parameters.
            /// </summary>
            void SetLoadingParam(DefaultRequestListener.LoadingParam param);
        }
    }
}
