/*
 * Sends one HttpRequest and reports its progress to an IEventListener. For remote requests, send
 * starts a coroutine that encodes the body, queues it through RequestQueue and polls it once per
 * frame. Local requests are answered at once from a bundled JSON resource. The coroutine calls
 * onStart, then onProgress each frame, then one of onError or onSuccess, and it swallows any
 * exceptions the listener throws. ClientCount tracks how many remote executions are under way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace UnityLibs.Network
{
	public class HttpClient
	{
		public  interface IEventListener
		{
			void onStart(HttpClient http);
			void onProgress(HttpClient http,float progress);
			void onSuccess(HttpClient http,HttpResponse response);
			void onError(HttpClient http,HttpResponse response);
		}
		/// <summary>
		/// At MaxValue, the elapsed time can never exceed the limit, so isTimeOut stays false.
		/// </summary>
		private  static  readonly TimeSpan Listener_Limit_Time = TimeSpan.MaxValue;
		private static long clientCount = 0;
		
		
		
		public HttpRequest Request
		{
			get;
			private set;
		}
		public  IEventListener Listener
		{
			get;
			private set;
		}
		
		public HttpClient()
		{
		}
		void start ()
		{
			if(!Request.IsLocal) {
				Utils.CoroutinesProcessor.Add(execute(Request,Listener));
			}
			else {
				executeLocal(Request,Listener);
			}
		}
		bool isIIS(Dictionary<string,string> headers) {
			// Only the exact key SERVER is checked, and the match holds when its value contains
			// "Microsoft".
			return headers.ContainsKey ("SERVER") && headers ["SERVER"].IndexOf ("Microsoft") >= 0;
		}
		IEnumerator execute(HttpRequest request , IEventListener target) {
			// The disposable below reverses this increment when the using block ends.
			++HttpClient.clientCount;
			IDisposable http_client_count =
				Bellero.Kuzuryu.Disposables.Disposable.Create (() => {
					--HttpClient.clientCount;
				});
			
			using(http_client_count) {
				var form = new WWWForm();
				// Without raw data, Body is serialized to JSON, encoded by Cipher and sent as the
				// form field params. Otherwise the raw bytes become that field.
				if (request.GetData() == null) {
					string param = Cipher.Instance.encode (request.generate ());
					form.AddField ("params", param);
				}
				else {
					form.AddBinaryData ("params", request.GetData ());
					// The binary field makes the form multipart, so its own content type goes out.
					request.Header ["Content-Type"] = form.headers ["Content-Type"];
				}
				
				using(var item = global::Network.RequestQueue.Request(request.Url,form.data,request.Header)) {
					try {
						target.onStart (this);
					}
					catch(Exception e) {
						
					}
					bool isTimeOut = false;
					System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
					while( !item.IsDone ) {
						// The timer starts only once the item leaves Wait, so time spent queued
						// behind other requests is not counted.
						if (!timer.IsRunning && item.Status != global::Network.RequestQueue.Status.Wait)
						{ timer.Start(); }
						if(Listener_Limit_Time < timer.Elapsed) {
							isTimeOut = true;
							break;
						}
						
						try {
							target.onProgress (this,item.Progress); 
						}
						catch(Exception e) {
							
						}
						yield return null;
					}
					
					if(!string.IsNullOrEmpty(item.Error) || isTimeOut) {
						string error = isTimeOut ? "Listener Time Out Error" : item.Error;
						// A timeout has no real response, so it gets empty headers in place of the
						// item's headers.
						Dictionary<string,string> responseHeaders =  isTimeOut ? new Dictionary<string,string>() : item.ResponseHeaders;
						try {
							target.onError (this,new ErrorResponse(error,responseHeaders));
						}
						catch(Exception e) {
							
						}
					}
					else {
						string text = string.Empty;
						Texture2D texture = null;
						byte[] binary = null;
						if (request.Type == HttpRequest.RequestType.Json) {
							if (isIIS (item.ResponseHeaders)) {
								// IIS wraps the body as a quoted string with escaped quotes.
								// Unescaping turns "x\"y" into "x"y", and the Substring then
								// strips the outer quotes to leave x"y for decoding.
								string decodeText = item.Text.Replace ("\\\"", "\"");
								text = Cipher.Instance.decode (decodeText.Substring (1, decodeText.Length - 2));
							}
							else {
								text = Cipher.Instance.decode (item.Text);
							}
						}
						else if (request.Type == HttpRequest.RequestType.Text) {
							text = item.Text;
						}
						else if (request.Type == HttpRequest.RequestType.Texture) {
							// A bogus texture means the body was not an image, so it is decoded as
							// encrypted text instead.
							if (item.Texture.isBogus ()) {
								//Bogus = 壊れて見える、つじつまの合わない、
								if (isIIS (item.ResponseHeaders)) {
									string decodeText = item.Text.Replace ("\\\"", "\"");
									text = Cipher.Instance.decode (decodeText.Substring (1, decodeText.Length - 2));
								}
								else {
									text = Cipher.Instance.decode (item.Text);
								}
							}
							else {
								texture = item.Texture;
							}
						}
						else if (request.Type == HttpRequest.RequestType.Byte) {
							binary = item.Bytes;
						}
						
						try {
							target.onSuccess (this,new SuccessResponse(text, texture, binary, item.ResponseHeaders));
						}
						catch(Exception e) {
							
						}
					}
				}
			}
		}
		void executeLocal (HttpRequest request,IEventListener target) {
			// Takes everything after ".php", so ".../api.php/user/get" becomes "/user/get" and
			// loads NetWork/Json/user/get. Without ".php", IndexOf gives -1 and the path starts at
			// index 3.
			string basePath = request.Url.Substring (request.Url.IndexOf (".php") + 4);
			// This path runs synchronously and does not catch exceptions from the listener.
			target.onStart (this);
			TextAsset json = Resources.Load ("NetWork/Json" + basePath) as TextAsset;
			if (json == null) {
				target.onError (this,new ErrorResponse("Listener Not Found Error",new Dictionary<string, string > ()));
			}
			else {
				target.onSuccess (this,new SuccessResponse (json.text,null , null, new Dictionary<string, string >()));
			}
		}
		public static void send (HttpRequest request, IEventListener target) {
			HttpClient http = new HttpClient ();
			http.Request = request;
			http.Listener = target;
			http.start ();
		}

        public static long ClientCount
        {
            get { return clientCount; }
        }
	}
}
