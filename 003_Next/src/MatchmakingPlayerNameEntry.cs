/*
 * Floats a player's name, title and host marker above that player's lobby model. SetPlayerInfo
 * stores the model and the user data, then starts a coroutine. The coroutine requests the player's
 * title, waits for the callback to supply it, writes the labels, turns them on and places the
 * widget. From then on, Update moves the widget each frame to the screen point above the model's
 * head, mapped into the parent's space.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next {
	/// <summary>
	/// マルチバトルロビーでのプレイヤー名前表示。
	/// </summary>
	public class MatchmakingPlayerNameEntry : MonoBehaviour, Network.IGetParsedTitleListListener{
		[SerializeField] private UILabel RefName = null;
		[SerializeField] private UILabel RefTitle = null;
		[SerializeField] private UISprite RefLobbyHost = null;
		private RealtimeCommunication.Battle.IBattleLobbyUserData userData;

		private GameObject refPosTarget = null;
		private Model.Master.ParsedTitle playerTitle;

		private static readonly string keyPlayerTitleFormat = "Lobby_PlayerName_Title";

		/// <summary>
		/// Awake this instance.
		/// </summary>
		private void Awake()
		{
			// The labels stay hidden until the title has arrived.
			SetEnable(false);
		}

		private void Update(){
			if( refPosTarget != null ){
				transform.position = CalcWorldPos();
			}
		}

		public void SetEnable( bool Enable ){
			RefName.enabled = Enable;
			RefTitle.enabled = Enable;
			// The host sprite is hidden on every call; Initialize turns it on afterwards for a
			// host.
			RefLobbyHost.enabled = false;
		}

		/// <summary>
		/// プレイヤー情報設定
		/// </summary>
		/// <param name="UserData">User data.</param>
		/// <param name="ModelObject">Model object.</param>
		public void SetPlayerInfo( RealtimeCommunication.Battle.IBattleLobbyUserData UserData, GameObject ModelObject )
		{
			refPosTarget = ModelObject;
			userData = UserData;
			StartCoroutine( Initialize(UserData) );
		}

		/// <summary>
		/// Name / Titleテキストでのローカライズ
		/// </summary>
		private IEnumerator Initialize( RealtimeCommunication.Battle.IBattleLobbyUserData UserData )
		{
			playerTitle = null;
			// Waits until OnGetParsedTitleList sets playerTitle. It is cleared just above, so a
			// title left from an earlier call cannot end the wait.
			yield return StartCoroutine(LoadMaster(UserData.TitleId.ToString()));
			if (refPosTarget == null) {	// ルーム抜けたあたりで親ミスることがある
				yield break;
			}

			RefName.text = UserData.Name;
			RefTitle.text = Localization.Format( keyPlayerTitleFormat, playerTitle.Name );

			SetEnable(true);
			RefLobbyHost.enabled = (UserData.IsHost != 0);

			transform.position = CalcWorldPos();

			yield break;
		}

		/// <summary>
		/// キャラクターの頭上の座標計算．
		/// </summary>
		/// <returns>The world position.</returns>
		private Vector3 CalcWorldPos(){
			// The head height depends on the base model type and body size, both cast from integer
			// fields on the user data.
			float bodyHeight = TownUtility.BodyHeight( (Constant.BaseModelType)userData.BaseType, (Constant.Character.BodySize)userData.BodySize );
			var pos = refPosTarget.transform.position + (Vector3.up * bodyHeight);
			Vector3 outPos = BattleUtility.GetPositionToScreen( Camera.main, pos );

			// 3DUIの親から見たスクリーン座標
			return transform.parent.TransformPoint( outPos );
		}


		IEnumerator LoadMaster(string TitleId) {
			var ids = new List<string>();
			ids.Add(TitleId);
			Network.RequestHelper.GetParsedTitleList(this, ids);
			// Polls once per frame; the loop ends only when the callback has set a title.
			while(playerTitle == null) {
				yield return null;
			}
			yield break;
		}

		public void OnGetParsedTitleList(List<Model.Master.ParsedTitle> list) {
			// Only one id was requested, so only the first entry is used.
			playerTitle = list[0];
		}
	}
}
