/*
 * Fills one lobby slot with a player's name, rank, HP, host and friend markers, banner
 * illustration and face icon, or resets it to an empty slot. SetPlayerInfo must run first. It
 * stores the user data that the friend-list callback and the party popup read, and sets the
 * maximum HP that later SetPlayerHp calls divide by for the slider. It also asks the network
 * helper for the friend list, and OnGetFriendList shows the friend marker when the stored user's
 * id is in the answer. SetPlayerHp keeps the shown values while the disconnected cover is up, and
 * does nothing once any side has won.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next {
	/// <summary>
	/// マルチバトルロビーでのプレイヤー情報表示。
	/// </summary>
	public class MatchmakingPlayerInfoEntry : MonoBehaviour,
								Network.GetFriendListListener.IEventListener{
		/// <summary>
		/// Serialized references assigned in the inspector; of these, only the party popup is
		/// null-checked before use.
		/// </summary>
		[SerializeField] private UILabel RefPlayerName = null;
		[SerializeField] private UITexture RefPlayerIllust = null;
		[SerializeField] private FaceIconLoader RefPlayerFaceIcon = null;
		[SerializeField] private UISprite RefDDTypeSprite = null;
		[SerializeField] private UILabel RefDDTypeName = null;
		[SerializeField] private UILabel RefPlayerRank = null;
		[SerializeField] private UiNumber RefPlayerHp = null;
		[SerializeField] private UISlider RefHpSlider = null;
		[SerializeField] private GameObject RefPlayerDeadCover = null;
		[SerializeField] private GameObject RefDisconnectedCover = null;
		[SerializeField] private GameObject RefHostIcon = null;
		[SerializeField] private GameObject RefFriendIcon = null;

		[SerializeField] private MultiPlayerPartyInfoPopup RefPartyInfoPopup = null;

		/// <summary>
		/// Kept from the last SetPlayerInfo call and read by OnGetFriendList and OnClickButton, so
		/// both expect SetPlayerInfo to have run first.
		/// </summary>
		private RealtimeCommunication.Battle.IBattleLobbyUserData userData;
		private List<Model.Friend> friendList;

		/// <summary>
		/// Both start at 1, so the ratio is 1 before any player is set; SetPlayerInfo then sets
		/// both to the player's starting HP.
		/// </summary>
		private int currentPlayerHp = 1;
		private int playerHpMax = 1;

		private static readonly string keyUserRankFormat = "Lobby_PlayerStatus_Rank";
		private static readonly string keyUserNameDefault = "Lobby_PlayerStatus_DefaultName";

		/// <summary>
		/// プレイヤー体力の割合
		/// </summary>
		public float PlayerHpRatio
		{
			// Example: with a maximum of 200 and a current value of 50 this gives 0.25, which
			// SetPlayerHp writes to the slider.
			get{ return (float)currentPlayerHp / (float)playerHpMax; }
		}

		/// <summary>
		/// プレイヤー情報を画面に反映させます。
		/// </summary>
		/// <param name="UserData">User data.</param>
		/// <param name="IconImageId">FaceIconImage ID.</param>
		/// <param name="JobId">Job identifier.</param>
		public void SetPlayerInfo( RealtimeCommunication.Battle.IBattleLobbyUserData UserData, string IconImageId, long JobId )
		{
			// Shows the rank, illustration, face icon and type widgets before they are filled; the
			// two type widgets are hidden again just below.
			SetEnableView(true);

			userData = UserData;
			RefPlayerName.text = UserData.Name;

			// The type sprite and type name stay hidden, and nothing in this class fills them.
			RefDDTypeSprite.gameObject.SetActive(false);
			RefDDTypeName.gameObject.SetActive(false);

			// The localized text is used as a format string, with the rank as its first argument.
			RefPlayerRank.text = string.Format( Localization.Get( keyUserRankFormat ), UserData.Rank );
			RefPlayerHp.Value = UserData.Hp;
			// The HP at setup is taken as the maximum, so the slot starts full.
			playerHpMax = UserData.Hp;
			currentPlayerHp = playerHpMax;
			// IsHost is an integer flag; any nonzero value shows the host marker.
			RefHostIcon.SetActive( UserData.IsHost != 0 );
			// Starts an asynchronous friend-list request; the friend marker can only appear later,
			// in OnGetFriendList.
			UpdateFriendIcon();

			// An empty image id shows the loading placeholder instead of requesting a banner
			// asset.
			if( IconImageId == string.Empty ) {
				TextureLoader.SetLoadingIcon(RefPlayerIllust, TextureLoader.TextureSizeType.Alpha512x512);
			}
			else {
				TextureLoader.LoadAsset(
					IconImageId,
					RefPlayerIllust,
					TextureLoader.IllustCategory.MultiPlayerInfoCharaBanner);
			}

			InitializeFaceIcon( UserData, JobId );
		}

		/// <summary>
		/// FaceIconの初期化
		/// </summary>
		/// <param name="UserData">User data.</param>
		/// <param name="JobId">Job identifier.</param>
		private void InitializeFaceIcon( RealtimeCommunication.Battle.IBattleLobbyUserData UserData, long JobId )
		{
			RefPlayerFaceIcon.FriendId = UserData.FriendId;
			RefPlayerFaceIcon.BaseType = UserData.BaseType;
			RefPlayerFaceIcon.JobId = JobId;
		}

		/// <summary>
		/// プレイヤー情報が設定されてない状態に
		/// </summary>
		public void SetNonePlayerInfo()
		{
			// Hides the detail widgets and shows the default name with HP 0; the stored user data
			// and the HP fields keep their earlier values.
			SetEnableView(false);

			RefPlayerName.text = Localization.Get( keyUserNameDefault );
			RefPlayerHp.Value = 0;
		}

		/// <summary>
		/// プレイヤーHPを設定
		/// </summary>
		/// <param name="Hp">Hp.</param>
		public void SetPlayerHp( int Hp )
		{
			// バトル終了済みなら、切断してても処理終わり(切断マークは表示しない)
			if( PhaseManager.Instance.PhaseProcedure.IsAnyoneBattleWin ){ return; }

			// A disconnected player keeps the last HP shown. Only the dead cover is removed, so
			// the disconnected cover is what stays visible.
			if( IsPlayerDisconnected() ) {
				if( RefPlayerDeadCover.activeSelf ){ RefPlayerDeadCover.SetActive(false); }
			}
			else {
				// Negative HP is clamped and shows the dead cover; for example, -15 is shown as 0.
				if( Hp <= 0 ){
					Hp = 0;
					RefPlayerDeadCover.SetActive( true );
				}
				else {
					RefPlayerDeadCover.SetActive( false );
				}

				// With a maximum of 200, an Hp of 50 sets the label to 50 and the slider to 0.25.
				currentPlayerHp = Hp;
				RefPlayerHp.Value = currentPlayerHp;
				RefHpSlider.value = PlayerHpRatio;
			}
		}

		/// <summary>
		/// プレイヤーの切断判定
		/// </summary>
		/// <param name="Disconnected">If set to <c>true</c> disconnected.</param>
		public void SetPlayerDisconnected( bool Disconnected )
		{
			// The cover's active state is the only record of disconnection, so this must be called
			// before SetPlayerHp for the HP freeze to take effect.
			if( RefDisconnectedCover.activeSelf != Disconnected ){
				RefDisconnectedCover.SetActive( Disconnected );
			}
		}

		/// <summary>
		/// プレイヤーが切断中である判定
		/// </summary>
		private bool IsPlayerDisconnected()
		{
			return RefDisconnectedCover.activeSelf;
		}

		/// <summary>
		/// 表示・設定されている場所のオンオフ
		/// </summary>
		/// <param name="SetEnable">If set to <c>true</c> set enable.</param>
		private void SetEnableView( bool SetEnable )
		{
			// The name, HP and covers are not touched here, so an empty slot still shows its name
			// label.
			RefDDTypeSprite.gameObject.SetActive( SetEnable );
			RefDDTypeName.gameObject.SetActive( SetEnable );
			RefPlayerRank.gameObject.SetActive( SetEnable );
			RefPlayerIllust.gameObject.SetActive( SetEnable );
			RefPlayerFaceIcon.gameObject.SetActive( SetEnable );
		}

		/// <summary>
		/// DDタイプによるローカライズテキストキーを取得
		/// </summary>
		/// <returns>The DD type localize text.</returns>
		/// <param name="DDType">DDタイプ</param>
		private string GetDDTypeLocalizeText( Constant.DataDrainType DDType )
		{
			// Maps each of the three drain types to a localized label; any other value gives an
			// empty string.
			switch( DDType ){
			case Constant.DataDrainType.Damage:
				return Localization.Get( "Lobby_PlayerStatus_DDType_Attack" );
			case Constant.DataDrainType.Recover:
				return Localization.Get( "Lobby_PlayerStatus_DDType_Heal" );
			case Constant.DataDrainType.Disenchant:
				return Localization.Get( "Lobby_PlayerStatus_DDType_Debuff" );
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// DDタイプによるスプライトキーを取得
		/// </summary>
		/// <returns>The DD type sprite key.</returns>
		/// <param name="DDType">DDタイプ</param>
		private string GetDDTypeSpriteName( Constant.DataDrainType DDType )
		{
			// Maps the same three types to sprite names; any other value gives an empty string.
			switch( DDType )
			{
			case Constant.DataDrainType.Damage:
				return "A_UI_Cmn_DDtype_s_01";
			case Constant.DataDrainType.Recover:
				return "A_UI_Cmn_DDtype_s_02";
			case Constant.DataDrainType.Disenchant:
				return "A_UI_Cmn_DDtype_s_03";
			default:
				return string.Empty;
			}
		}

		private void UpdateFriendIcon(){
			Network.RequestHelper.GetFriendList( this );
		}

		public void OnGetFriendList( Network.GetFriendListResponse response ){
			friendList = response.FriendList;

			// Compares against the UserId stored by SetPlayerInfo. A match turns the friend marker
			// on; no match leaves it as it is.
			Model.Friend targetFriend = friendList.Find( a => a.UserId == userData.UserId );
			if( targetFriend != null ){
				RefFriendIcon.SetActive( true );
			}
		}

		/// <summary>
		/// A failed request changes nothing, so the friend marker keeps its current state.
		/// </summary>
		public void OnGetFriendListFailed( string errorCode ){
		}



		/// <summary>
		/// キャラクターフォームマスタの取得.
		/// </summary>
		/// <returns>The character form.</returns>
		/// <param name="CharacterFormId">Character form identifier.</param>
		public static Model.Master.ParsedCharacterForm GetCharacterForm( long CharacterFormId, List<Model.Master.ParsedCharacterForm> CharaFormList ){
			// List.Find returns null when no form has a matching id.
			var targetFormData = CharaFormList.Find( u => u.Id == CharacterFormId );
			return targetFormData;
		}

		/// <summary>
		/// ボタンタップされた
		/// </summary>
		public void OnClickButton(){
			// メニューポップアップ
			if( RefPartyInfoPopup != null ){
				// Passes the user data stored by SetPlayerInfo; the popup is optional and skipped
				// when it is not assigned.
				RefPartyInfoPopup.Open( userData );
			}
		}
	}
}
