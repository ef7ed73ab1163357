/*
 * Turns server error results into error popups, then reports a follow-up ErrorAction to the
 * caller's CompleteHandler. The string-code Process overload uses an ErrorInfo when one is given.
 * Otherwise it looks the result code up in the ResultCode table, and falls back to a fixed code
 * switch when the code skips the table or has no entry. The realtime Process overload queues its
 * popups, and Update drains that queue. Popups and navigation actions come from the serialized
 * helper component, which must implement IErrorHelper.
 */
using Model;
using Model.Master;
using RealtimeCommunication.MessageModels;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Network
{
	public class ErrorHandlerHelper : UniqueComponent<ErrorHandlerHelper>
	{
		/// <summary>
		/// The follow-up the caller should perform; the code here only reports it through
		/// CompleteHandler and never performs it itself.
		/// </summary>
		public enum ErrorAction
		{
			None,
			Retry,
			ReturnTitle,
			ReturnHome,
			UpdateApplication
		}

		/// <summary>
		/// The Handler passed to the two show methods is the only route by which popups report
		/// their ErrorAction, so the implementation decides when completion happens.
		/// </summary>
		public interface IErrorHelper
		{
			void ShowErrorAtOKOnly(string Caption, string Message, Action Handler, Func<bool> IsCancel);
			void ShowMaintenancePopup(MaintenanceInfo MaintenanceInfo, Action Handler, Func<bool> IsCancel);

			Action GetReturnTitleAction();
			Action GetReturnHomeAction();
			Action GetUpdateApplicationAction();
		}

#region メンバ変数
		public delegate void CompleteHandler(ErrorAction ErrorAction);

		/// <summary>
		/// Serialized as a Component and cast to IErrorHelper on every access through ErrorHelper;
		/// a component that does not implement the interface throws InvalidCastException the first
		/// time an error is shown.
		/// </summary>
		[SerializeField]
		private Component helper;

		/// <summary>
		/// Realtime popups waiting for the next Update; every access locks the queue itself so
		/// enqueue and drain do not race.
		/// </summary>
		private readonly Queue<Action> callMethod = new Queue<Action>();
		
#endregion

#region プロパティ
		private IErrorHelper ErrorHelper { get { return (IErrorHelper)this.helper; } }
#endregion

#region メッセージ処理
		/// <summary>
		/// Drains the queued realtime popups on each Unity frame.
		/// </summary>
		private void Update()
		{
			this.UpdateForRealtimeCommunication();
		}
#endregion

#region Handler
		/// <summary>
		/// Ends in ReturnTitle, whereas ModuleMaintenance ends in ReturnHome.
		/// </summary>
		private void Maintenance(ErrorHandlerHelper.CompleteHandler Handler, MaintenanceInfo MaintenanceInfo, Func<bool> IsCancel)
		{
			this.ErrorHelper.ShowMaintenancePopup(MaintenanceInfo, () => this.Complete(ErrorAction.ReturnTitle, Handler), IsCancel);
		}

		private void ModuleMaintenance(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Maintenance", ErrorAction.ReturnHome, Handler, IsCancel);
		}

		private void Unknown(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Abnormality", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		private void AccoundLock(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Account_Lock", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		private void ServiceEnd(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Service_End", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		private void NotFoundUserData(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Not_Found_UserData", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		/// <summary>
		/// Reports None after the popup, unlike the other key-based popups in this group.
		/// </summary>
		private void AssetBundleLoadFailed(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Asset_Bundle_Load_Failed", ErrorAction.None, Handler, IsCancel);
		}

		private void SessionTimeOut(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Session_Time_Out", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		public void CurrentAppVersionNeedUpdate(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Current_App_Version_Need_Update", ErrorAction.UpdateApplication, Handler, IsCancel);
		}

		public void DataGetFailed(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Data_Get_Failed", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		/// <summary>
		/// The only handler here that reports Retry.
		/// </summary>
		public void CommunicationFailed(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_Network_Connection_Failed", ErrorAction.Retry, Handler, IsCancel);
		}

		public void JSONDeserializeToFail(ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ShowError("Error_JSON_Deserialize_To_Fail", ErrorAction.ReturnTitle, Handler, IsCancel);
		}

		/// <summary>
		/// Shows nothing and reports None at once, which is why it takes no IsCancel.
		/// </summary>
		public void Neglect(ErrorHandlerHelper.CompleteHandler Handler)
		{
			this.Complete(ErrorAction.None, Handler);
		}

		/// <summary>
		/// Every popup shares the same caption key; Message is passed through unchanged, so it may
		/// be a key such as Error_Maintenance or, from ErrorInfo, a server id or text.
		/// </summary>
		private void ShowError(string Message, ErrorAction ErrorAction, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.ErrorHelper.ShowErrorAtOKOnly("Error_Message", Message, () => this.Complete(ErrorAction, Handler), IsCancel);
		}

		/// <summary>
		/// The single point where an outcome reaches the caller; Handler must not be null.
		/// </summary>
		private void Complete(ErrorAction ErrorAction, ErrorHandlerHelper.CompleteHandler Handler)
		{
			Handler(ErrorAction);
		}

		public Action GetReturnTitleAction()
		{
			return this.ErrorHelper.GetReturnTitleAction();
		}

		public Action GetReturnHomeAction()
		{
			return this.ErrorHelper.GetReturnHomeAction();
		}

		public Action GetUpdateApplicationAction()
		{
			return this.ErrorHelper.GetUpdateApplicationAction();
		}
#endregion

#region RealtimeCommunication
		/// <summary>
		/// Realtime entry: a Neglect code completes immediately on the calling thread, while popup
		/// codes are queued and shown later from Update.
		/// </summary>
		public void Process(SvResultCode ResultCode, SvErrorActionCode ErrorActionCode, string ErrorMessage, ErrorHandlerHelper.CompleteHandler Handler)
		{
			this.StartError(ResultCode, ErrorActionCode, ErrorMessage, Handler);
		}
		
		/// <summary>
		/// エラー開始
		/// </summary>
		private void StartError(SvResultCode ResultCode, SvErrorActionCode ErrorActionCode, string ErrorMessage, ErrorHandlerHelper.CompleteHandler Handler)
		{
			switch (ErrorActionCode)
			{
			case SvErrorActionCode.SvErrorActionNeglect:
				// 何もしない
				this.Complete(ErrorAction.None, Handler);
				break;
			// Queued popups pass a cancel check that always returns false, so the caller cannot
			// cancel them.
			case SvErrorActionCode.SvErrorActionPopupOnly:
				// 何もしない(アプリケーション継続)
				this.RegisterCallMethod(() => this.ShowError(ErrorMessage, ErrorAction.None, Handler, () => false));
				break;
			case SvErrorActionCode.SvErrorActionRelogin:
				// タイトルに戻る
				this.RegisterCallMethod(() => this.ShowError(ErrorMessage, ErrorAction.ReturnTitle, Handler, () => false));
				break;
			}
		}
		
		/// <summary>
		/// 呼び出し可能メソッド登録
		/// </summary>
		private void RegisterCallMethod(Action Method)
		{
			lock (callMethod)
			{
				this.callMethod.Enqueue(Method);
			}
		}
		
		/// <summary>
		/// リアルタイム通信のUpdate
		/// </summary>
		private void UpdateForRealtimeCommunication()
		{
			this.ProcessCallMethod();
		}
		
		/// <summary>
		/// 呼び出し可能メソッドの実行
		/// </summary>
		private void ProcessCallMethod()
		{
			Action method = null;
			for (; ; )
			{
				lock (callMethod)
				{
					if (this.callMethod.Count <= 0)
					{
						break;
					}
					method = this.callMethod.Dequeue();
				}
				// Invoked outside the lock, so the lock covers only the dequeue; Count is
				// rechecked on each pass, so actions enqueued while draining still run in the same
				// Update.
				method();
			}
		}
#endregion

#region エラー処理
		public void Process(string ResultCode, ErrorInfo ErrorInfo, MaintenanceInfo MaintenanceInfo, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			this.StartError(ResultCode, ErrorInfo, MaintenanceInfo, Handler, IsCancel);
		}

		/// <summary>
		/// エラー開始
		/// </summary>
		private void StartError(string ResultCode, ErrorInfo ErrorInfo, MaintenanceInfo MaintenanceInfo, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			// A non-null ErrorInfo takes precedence, leaving ResultCode and MaintenanceInfo
			// unused.
			if (ErrorInfo != null)
			{
				this.ProcessByErrorInfo(ErrorInfo, Handler, IsCancel);
			}
			else
			{
				this.ProcessByResultCode(ResultCode, MaintenanceInfo, Handler, IsCancel);
			}
		}

		/// <summary>
		/// エラー情報を使用して処理を実行
		/// </summary>
		private void ProcessByErrorInfo(ErrorInfo ErrorInfo, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			if (ErrorInfo.ActionIsNeglect())
			{
				this.Complete(ErrorAction.None, Handler);
			}
			else if (ErrorInfo.ActionIsPopupOnly())
			{
				// When UsingMsg() is false the Id is shown as the message; otherwise the server
				// text in Msg is shown.
				this.ShowError((ErrorInfo.UsingMsg() == false) ? ErrorInfo.Id : ErrorInfo.Msg, ErrorAction.None, Handler, IsCancel);
			}
			else if (ErrorInfo.ActionIsRelogin())
			{
				this.ShowError((ErrorInfo.UsingMsg() == false) ? ErrorInfo.Id : ErrorInfo.Msg, ErrorAction.ReturnTitle, Handler, IsCancel);
			}
		}
		

		/// <summary>
		/// 処理結果コードを使用して処理を実行
		/// </summary>
		private void ProcessByResultCode(string ResultCode, MaintenanceInfo MaintenanceInfo, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			// Codes listed in IgnoreMaster go straight to the fixed switch. For example, "E0020"
			// is looked up in the table first and reaches NotFoundUserData only when the table
			// returns null.
			if (this.IgnoreMaster(ResultCode))
			{
				this.ProcessByResultCodeNoMaster(ResultCode, MaintenanceInfo, Handler,IsCancel);
			}
			else
			{
				// The rest of the handling runs inside the lookup callback, so Handler is reached
				// only when Get invokes it.
				Tables.ResultCode.Instance.Get(ResultCode, (ParsedResultCode master) =>
				{
					if (master != null)
					{
						this.ProcessByErrorInfo(master.ToErrorInfo(), Handler, IsCancel);
					}
					else
					{
						// マスターにない処理結果コードの時
						this.ProcessByResultCodeNoMaster(ResultCode, MaintenanceInfo, Handler, IsCancel);
					}
				});
			}
		}

		/// <summary>
		/// 処理結果コードを使用して処理を実行(MASTER処理なし)
		/// </summary>
		private void ProcessByResultCodeNoMaster(string ResultCode, MaintenanceInfo MaintenanceInfo, ErrorHandlerHelper.CompleteHandler Handler, Func<bool> IsCancel)
		{
			switch(ResultCode)
			{
			case "E0020":
				this.NotFoundUserData(Handler, IsCancel);
				break;
			case "E0021":
				this.AccoundLock(Handler, IsCancel);
				break;
			case "E0022":
				this.SessionTimeOut(Handler, IsCancel);
				break;
			case "E0030":
				this.CurrentAppVersionNeedUpdate(Handler, IsCancel);
				break;
			case "N0099":
				// The only path that uses MaintenanceInfo.
				this.Maintenance(Handler, MaintenanceInfo, IsCancel);
				break;
			// These five codes share the maintenance popup that reports ReturnHome.
			case "N3299":
			case "N3399":
			case "N3499":
			case "N7299":
			case "N7199":
				this.ModuleMaintenance(Handler, IsCancel);
				break;
			case "N9999":
				this.ServiceEnd(Handler, IsCancel);
				break;
			case "E9999":
				this.CommunicationFailed(Handler, IsCancel);
				break;
			// Not a server code pattern; it matches only this exact text passed in as the result
			// code.
			case "Json.Deserialize to fail":
				this.JSONDeserializeToFail(Handler, IsCancel);
				break;
			// For example, "S0000" or "N1234" completes with None and shows no popup. "N12345"
			// fails the four-digit pattern, so like "E1234" it shows Error_Abnormality and reports
			// ReturnTitle.
			default:
				if(ResultCode == "S0000")
				{
					this.Neglect(Handler);
				}
				else if (Regex.IsMatch(ResultCode, "^N[0-9]{4}$") == true)
				{
					this.Neglect(Handler);
				}
				else
				{
					this.Unknown(Handler, IsCancel);
				}
				 break;
			}
		}

		/// <summary>
		/// マスター読込みを無視する処理結果コードかチェック
		/// true  : 無視する
		/// false : 無視しない
		/// </summary>
		private bool IgnoreMaster(string ResultCode)
		{
			// These four codes never consult the table, so a table entry for any of them has no
			// effect.
			switch (ResultCode)
			{
			case "E0022":
			case "E0030":
			case "N0099":
			case "E9999":
				return true;
			}
			return false;
		}
#endregion
	}
}
