/*
 * Runs a WebSocketSharp socket as a Unity component and turns binary frames into TFromServerRoot
 * protobuf messages for overridable hooks. Awake must run before Connect, because it creates the
 * semaphores and starts a background keep-alive thread. Connect builds a fresh socket, wires its
 * events and hands it to that thread, which closes the socket once it stops being alive. Every
 * socket event handler locks receivedMessageByOpening, so message, open, error and close handling
 * never overlap. Frames that arrive while not connected are queued and replayed after OnConnected.
 * Failed result codes pass through ErrorHandlerHelper before they reach OnMessage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Network;
using RealtimeCommunication;
using RealtimeCommunication.MessageModels;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using UnityEngine;
using WebSocket = WebSocketSharp.WebSocket;

namespace RealtimeCommunication
{
	public abstract class ClinetBase <TListenerType, TFromClientRoot, TFromServerRoot>
		: ListenerRegister <TListenerType>
		where TListenerType : class
		where TFromClientRoot : class, ProtoBuf.IExtensible
		where TFromServerRoot : class, ProtoBuf.IExtensible
	{
		private bool connected = false;
		public String Url;

		private WebSocket ws;
		private Thread keepAliveThread;
		/// <summary>
		/// Serves both as the queue of frames received while not connected and as the lock shared
		/// by all socket event handlers.
		/// </summary>
		private readonly Queue <WebSocketSharp.MessageEventArgs> receivedMessageByOpening = new Queue<WebSocketSharp.MessageEventArgs>();
		/// <summary>
		/// Sockets waiting for the keep-alive thread to watch; one entry is enqueued for each
		/// Connect.
		/// </summary>
		private readonly Queue<WebSocket> keepAliveUseHistory = new Queue<WebSocket>();
		/// <summary>
		/// Each Release wakes the keep-alive thread to take one socket from keepAliveUseHistory.
		/// </summary>
		private Semaphore keepAliveSem;
		/// <summary>
		/// Only used to pause the keep-alive thread between checks; OnDestroy releases it to end
		/// the pause early.
		/// </summary>
		private Semaphore keepAliveSemForTimeoutWait;
		private bool keepAlive;

		protected abstract SvTypeCode GetTypeCode(TFromServerRoot message);
		protected abstract SvResultCode GetResultCode(TFromServerRoot message);
		protected abstract SvErrorActionCode GetErrorActionCode(TFromServerRoot message);
		protected abstract String GetErrorMessage(TFromServerRoot message);
		protected abstract String GetSystemMessage(TFromServerRoot message);

		protected ClinetBase()
		{
		}


		public bool IsConnected
		{
			get
			{
				// connected follows the open and close events, while ws is set to null by
				// Disconnect, so either one alone can make this false.
				return connected && ws != null;
			}
		}
		private void Awake()
		{
			// 派生クラスの型の Awake 関数がホストゲームオブジェクトに付けられた場合に
			// 基底の型で宣言されている Awake を仮想関数化できない Unity 固有の事情への対応
			// 派生型の Awake から Awake を確実に呼び出したい
			// 基底の型の Awake を呼び出すかどうか選択できるようにした
			// 親のクラスで定義されていない Awake を呼び出した場合は呼び出されない
			this.OptionalCallBaseClassMethod("Awake");

			// keepAlive must be set before the thread starts, or its loop would exit at once.
			keepAlive = true;
			keepAliveSem = new Semaphore(0, 50);
			keepAliveSemForTimeoutWait = new Semaphore(0, 1);
			StartKeepAlive();
		}
		private void StartKeepAlive()
		{
			// Watches one socket at a time and keeps watching only while that socket is still the
			// current ws.
			keepAliveThread = new Thread(() =>
			{
				try
				{
					while (keepAlive)
					{
						keepAliveSem.WaitOne();
						WebSocket localWs = null;
						lock (keepAliveUseHistory)
						{
							// A wake-up with nothing queued, such as the one from OnDestroy, just
							// loops back and checks keepAlive again.
							if (keepAliveUseHistory.Count <= 0)
							{
								continue;
							}
							localWs = keepAliveUseHistory.Dequeue();
						}
						// Checks identity against the live field, so once Disconnect or a new
						// Connect replaces ws, the thread stops touching the old socket.
						Func<bool> isConnectingWebSocket = () =>
						{
							return ws == localWs && localWs != null;
						};

						for (; isConnectingWebSocket();)
						{
							try
							{
								// A dead socket, or an exception while checking IsAlive, leads to
								// Close on the socket if it is still current, and the thread goes
								// back to waiting for the next one.
								if (!localWs.IsAlive)
								{
									if (isConnectingWebSocket())
									{
										localWs.Close();
									}
									break;
								}
							}
							catch ( Exception )
							{
								try
								{
									if (isConnectingWebSocket())
									{
										localWs.Close();
									}
								}
								catch ( Exception )
								{
								}

								break;
							}
							try
							{
								if (isConnectingWebSocket())
								{
									// Waits the socket's WaitTime between IsAlive checks, unless
									// OnDestroy releases the semaphore first.
									keepAliveSemForTimeoutWait.WaitOne(localWs.WaitTime);
								}
							}
							catch ( Exception )
							{
							}
						}
					}
				}
				catch ( Exception )
				{
				}
			});
			keepAliveThread.Start();
		}
		/// <summary>
		/// Stops the loop, drops the socket and any queued sockets, then releases both semaphores
		/// so a blocked keep-alive thread wakes and sees keepAlive is false. Exceptions are
		/// swallowed so the base OnDestroy always runs.
		/// </summary>
		private void OnDestroy()
		{
			try
			{
				keepAlive = false;
				Disconnect();
				lock (keepAliveUseHistory)
				{
					keepAliveUseHistory.Clear();
				}
				keepAliveSem.Release(1);
				keepAliveSemForTimeoutWait.Release(1);
			}
			catch
			{
			}
			finally
			{
				this.OptionalCallBaseClassMethod("OnDestroy");
			}
		}

		public string ConnectedUrl
		{
			get
			{
				return IsConnected ? ws.Url.ToString(): String.Empty;
			}
		}

		public void Connect()
		{
			try
			{
				// The previous socket, if any, is replaced without being disposed here.
				ws = new WebSocket(Url);
				ws.OnMessage += (object Sender, WebSocketSharp.MessageEventArgs MessageEventArgs) =>
				{
					ReceiveMessage(MessageEventArgs);
				};
				ws.OnError += (object Sender, WebSocketSharp.ErrorEventArgs ErrorEventArgs) =>
				{
					ReceiveError(ErrorEventArgs);
				};
				ws.OnOpen += (object Sender, EventArgs Arg) =>
				{
					ReceiveOpened();
				};
				ws.OnClose += (object Sender, WebSocketSharp.CloseEventArgs CloseEventArgs) =>
				{
					ReceiveClosed(CloseEventArgs);
				};
				// Frames queued for an earlier socket are dropped so they are not replayed on the
				// new one.
				receivedMessageByOpening.Clear();

				// Restarts the keep-alive thread if it has ended. Release returns the count before
				// releasing, so adding 1 gives the current count, and that many zero-timeout waits
				// drain it to zero. For example, a count of 3 returns 3, becomes 4, and four waits
				// bring it back to 0.
				if (!keepAliveThread.IsAlive && keepAlive)
				{
					lock (keepAliveUseHistory)
					{
						keepAliveUseHistory.Clear();
					}
					int releaseCount = keepAliveSem.Release(1) + 1;
					for (int i = 0; i < releaseCount; i++)
					{
						keepAliveSem.WaitOne(0);
					}
					StartKeepAlive();
				}
				// The socket is queued before Connect, and the semaphore is released only after
				// it, so the thread picks up this socket once Connect has returned.
				lock (keepAliveUseHistory)
				{
					keepAliveUseHistory.Enqueue(ws);
				}
				ws.Connect();
				keepAliveSem.Release(1);
			}
			catch ( Exception )
			{
				// Any failure while connecting disposes the socket, leaving IsConnected false.
				Disconnect();
			}
		}
		private void ReceiveMessage(WebSocketSharp.MessageEventArgs MessageEventArgs)
		{
			try
			{
				lock (receivedMessageByOpening)
				{
					// メッセージの処理中に切断されうる
					// 切断と処理をロックで分けているため順不同で処理する可能性があるのでガード
					if (IsConnected)
					{
						// Only binary frames are decoded; text frames are ignored.
						if (MessageEventArgs.IsBinary)
						{
							TFromServerRoot message = Utilities.Serializer.Deserialize <TFromServerRoot>(MessageEventArgs.RawData);
							SvResultCode result = GetResultCode(message);
							if (result.IsSuccess())
							{
								OnMessage(message);
							}
							// 失敗時
							else
							{
								// A failed result goes to ErrorHandlerHelper, and its callback
								// still delivers the message. With ReturnTitle, the callback also
								// disconnects and runs the return-to-title action.
								UniqueComponent<ErrorHandlerHelper>.Instance.Process(result, GetErrorActionCode(message), GetErrorMessage(message), ( ErrorHandlerHelper.ErrorAction ErrorAction ) =>
								{
									switch ( ErrorAction )
									{
										case ErrorHandlerHelper.ErrorAction.ReturnTitle:

											// メッセージは受け取る。切断して、タイトルに戻す
											OnMessage(message);
											Disconnect();
											UniqueComponent<ErrorHandlerHelper>.Instance.GetReturnTitleAction()();
											break;

										default:

											OnMessage(message);
											break;
									}
								});
							}
						}
					}
					else
					{
						// This covers the time before the open event and after a close.
						// ReceiveOpened replays the queue, and Connect discards whatever is left
						// over.
						receivedMessageByOpening.Enqueue(MessageEventArgs);
					}
				}
			}
			catch ( Exception )
			{
			}
		}

		private void ReceiveError(WebSocketSharp.ErrorEventArgs ErrorEventArgs)
		{
			try
			{
				lock (receivedMessageByOpening)
				{
					OnError(ErrorEventArgs);
				}
			}
			catch ( Exception )
			{
			}
		}
		private void ReceiveOpened()
		{
			try
			{
				lock (receivedMessageByOpening)
				{
					connected = true;
					OnConnected();

					// The nested ReceiveMessage calls take the same lock again, and Monitor allows
					// that on the same thread. Because connected is already true, each frame is
					// processed here rather than queued again.
					foreach (var arg in receivedMessageByOpening)
					{
						ReceiveMessage(arg);
					}
					receivedMessageByOpening.Clear();
				}
			}
			catch (Exception)
			{
			}
		}
		private void ReceiveClosed(WebSocketSharp.CloseEventArgs CloseEventArgs)
		{
			try
			{
				lock (receivedMessageByOpening)
				{
					connected = false;
					// The socket is disposed before OnDisconnected runs, so the hooks see
					// IsConnected as false.
					Disconnect();
					OnDisconnected(CloseEventArgs);
				}
			}
			catch ( Exception )
			{
			}
		}

		public void Disconnect()
		{
			if (ws == null)
			{
				return;
			}
			// ws is set to null before Dispose, so IsConnected and the keep-alive identity check
			// fail during disposal. A second call finds null and returns.
			IDisposable disposing = ws;
			ws = null;
			disposing.Dispose();
		}

		public bool SendRequest(TFromClientRoot Message)
		{
			// Returns false, without sending, when not connected or when the message is null;
			// otherwise it serializes the message and returns true.
			if (!IsConnected)
			{
				return false;
			}
			if (Message == null)
			{
				return false;
			}

			byte[] data = Utilities.Serializer.Serialize(Message);

			if (ws != null)
			{
				ws.Send(data);
			}
			return true;
		}

		protected virtual void OnMessage(TFromServerRoot Message)
		{
		}
		protected virtual void OnError(WebSocketSharp.ErrorEventArgs ErrorEventArgs)
		{
		}
		protected virtual void OnConnected()
		{
		}
		protected virtual void OnDisconnected(WebSocketSharp.CloseEventArgs CloseEventArgs)
		{
		}

		[Conditional("DEBUG_")]
		private void DebugAddSentSize(TFromClientRoot Message, long Size)
		{
		}
		[Conditional("DEBUG_")]
		private void DebugAddReceivedSize(TFromServerRoot Message, long Size)
		{
		}
	}
}
