/*
 * Drives the lobby's status line and buttons from the shared matchmaking state. Awake disables the
 * start button and waits in a coroutine until the matchmaking data is initialized. A host then
 * gets an enabled start button and the host leave text; others keep start disabled, with a greyed
 * label and the guest leave text. Each frame, Update picks one status message by a fixed priority
 * and enables the chat buttons once the chat viewer has a show action.
 */
using System.Collections;
using UnityEngine;

namespace Next {
	public class MultiBattleLobbyRoomInformation : MonoBehaviour {
		[SerializeField] private UILabel refRoomInfoText;
		[SerializeField] private UIButton refBattleStartButton;
		[SerializeField] private UIButton refLeaveLobbyButton;
		[SerializeField] private UIButton refChatButton;
		[SerializeField] private UIButton refOneTapChatButton;
		[SerializeField] private MultiPlayerMatchmakingStateView refMatchmakingStateView;

		private static readonly string keyRoomStateRecruite = "Lobby_RoomState_RecruitingMember";
		private static readonly string keyRoomStatePartyIsFull = "Lobby_RoomState_PartyIsFull";
		private static readonly string keyRoomStateWaitingToStart = "Lobby_RoomState_WaitingToStart";
		private static readonly string keyRoomStateDisapearLobby = "Lobby_RoomState_DisapearForOthers";

		private static readonly string keyRoomStateAutoDeleteAlertForHost = "Lobby_RoomState_AutoDeleteLobbyAlert_ForHost";
		private static readonly string keyRoomStateAutoDeleteAlertForGuest = "Lobby_RoomState_AutoDeleteLobbyAlert_ForGuest";
		private static readonly string keyRoomStateAutoDeleteAlertForLonelyHost = "Lobby_RoomState_AutoDeleteLobbyAlert_ForLonelyHost";

		private static readonly string keyLeaveButtonHost = "Lobby_Button_DeleteLobi";
		private static readonly string keyLeaveButtonGuest = "Lobby_Button_LeaveLobi";

		private bool isLogRoomDeleteAlert;
		private bool isLogRoomDeleteAlertForLonelyHost;

		/// <summary>
		/// Awake this instance.
		/// </summary>
		void Awake( )
		{
			// 初期化が終わるまではバトル開始ボタンを無効にしておく
			refBattleStartButton.isEnabled = false;

			StartCoroutine(  InitializeRoomInfoView() );
		}

		void Start()
		{
			// The chat buttons start disabled and are enabled later by UpdateChatButtonEnable.
			refChatButton.isEnabled = false;
			refOneTapChatButton.isEnabled = false;
		}

		void Update(){
			UpdateRoomInfoView();

			UpdateChatButtonEnable();
		}

		/// <summary>
		/// ルーム情報部分初期化
		/// </summary>
		private IEnumerator InitializeRoomInfoView()
		{
			while(!MultiPlayerMatchmakeData.IsInitialized){
				yield return null;
			}

			// Host status is read once, as soon as the data is ready.
			if( MultiPlayerMatchmakeData.IsHost ){
				refBattleStartButton.isEnabled = true;

				refLeaveLobbyButton.GetComponentInChildren<UILabel>().text = Localization.Get( keyLeaveButtonHost );
			}else{
				refBattleStartButton.isEnabled = false;
				// The label colour is set by hand to the button's disabled colour.
				refBattleStartButton.GetComponentInChildren<UILabel>().color = refBattleStartButton.disabledColor;

				refLeaveLobbyButton.GetComponentInChildren<UILabel>().text = Localization.Get( keyLeaveButtonGuest );
			}
		}

		/// <summary>
		/// ルーム情報ビュー表示をチェックして更新
		/// </summary>
		private void UpdateRoomInfoView(){
			// Outside the lobby the text is cleared. For a host the first match wins: auto-delete
			// alert, listed time passed, lonely-host alert, full party, and otherwise recruiting.
			if( !MultiPlayerMatchmakingStateView.IsNowLobby ){ SetRoomInfo( string.Empty ); }
			else if( MultiPlayerMatchmakeData.IsHost ){
				if( refMatchmakingStateView.IsOverRoomAutoDeleteAlertTime() ){
					// Each alert goes to the chat log only once per component instance through its
					// flag, while the status text is set again every frame.
					if( !isLogRoomDeleteAlert ){
						refMatchmakingStateView.LogChatMessage( MultiPlayerMatchmakeData.GetHostUserData(), Localization.Get( keyRoomStateAutoDeleteAlertForHost ) );
						isLogRoomDeleteAlert = true;
					}
					SetRoomInfo( Localization.Get( keyRoomStateAutoDeleteAlertForHost ) );
				}else if( refMatchmakingStateView.IsOverRoomListedLimitTime() ){
					// The message is formatted with the listed-time limit in minutes.
					SetRoomInfo( Localization.Format( keyRoomStateDisapearLobby, refMatchmakingStateView.RoomListedLimitMinutes ) );
				}else if( refMatchmakingStateView.IsOverRoomListedLimitAlertTime() && refMatchmakingStateView.IsLonelyHost ){
					if( !isLogRoomDeleteAlertForLonelyHost ){
						refMatchmakingStateView.LogChatMessage( MultiPlayerMatchmakeData.GetHostUserData(), Localization.Get( keyRoomStateAutoDeleteAlertForLonelyHost ) );
						isLogRoomDeleteAlertForLonelyHost = true;
					}
					SetRoomInfo( Localization.Get( keyRoomStateAutoDeleteAlertForLonelyHost ) );
				}else if( MultiPlayerMatchmakeData.GetMatchmakedCount() >= Constant.MultiBattlePartyNumMax ){
					SetRoomInfo( Localization.Get( keyRoomStatePartyIsFull ) );
				}else{
					SetRoomInfo( Localization.Get( keyRoomStateRecruite ) );
				}
			}else{
				// Guests see the auto-delete alert first, then listed time passed, and otherwise
				// waiting to start.
				if( refMatchmakingStateView.IsOverRoomAutoDeleteAlertTime() ){
					if( !isLogRoomDeleteAlert ){
						refMatchmakingStateView.LogChatMessage( MultiPlayerMatchmakeData.GetHostUserData(), Localization.Get( keyRoomStateAutoDeleteAlertForGuest ) );
						isLogRoomDeleteAlert = true;
					}
					SetRoomInfo( Localization.Get( keyRoomStateAutoDeleteAlertForGuest ) );
				}else if( refMatchmakingStateView.IsOverRoomListedLimitTime() ){
					SetRoomInfo( Localization.Format( keyRoomStateDisapearLobby, refMatchmakingStateView.RoomListedLimitMinutes ) );
				}else{
					SetRoomInfo( Localization.Get( keyRoomStateWaitingToStart ) );
				}
			}
		}

		/// <summary>
		/// チャットボタンの使用可否
		/// </summary>
		private void UpdateChatButtonEnable()
		{
			// Once enabled, the buttons stay enabled, so the check stops after the first success.
			if( refChatButton.isEnabled ){ return; }

			if( ChatLogViewer.ChatShowAction != null ){
				refChatButton.isEnabled = true;
				refOneTapChatButton.isEnabled = true;
			}
		}

		/// <summary>
		/// ルーム情報を設定
		/// </summary>
		/// <param name="InfoText">Info text.</param>
		private void SetRoomInfo( string InfoText ){
			refRoomInfoText.text = InfoText;
		}
	}
}
