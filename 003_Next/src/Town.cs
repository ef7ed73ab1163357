/*
 * Runs the town scene. Once the global data holder, its user data and the command receiver exist,
 * it requests the player's character information and waits for the player's model to appear. It
 * then turns on the camera, marks itself ready and spawns party units. The character information
 * comes back through the ICreatePlayerCharacterInfo methods, which strip the weapon, store the
 * info in LocalData, and either open the realtime town connection or push updated user data over
 * the existing one. Every frame it mirrors LocalData's room name and town mode into the UI: the
 * header town id, the global menu buttons for the current mode, and the one-tap chat panel.
 */
using UnityEngine;
using System.Collections;
using Bellero.Yatagarasu;
using System.Collections.Generic;
using Bellero;
using RealtimeCommunication;
using RealtimeCommunication.Town;

namespace Next
{
	public class Town : MonoBehaviour, ICreatePlayerCharacterInfo
	{
		/// <summary>
		/// Added as a component in Awake, which Unity runs before OnEnable, so it exists before
		/// townBoot2 reaches CreatePlayerCharacter.
		/// </summary>
		private CreatePlayerCharacterInfo createPlayerCharacterInfo = null;
	
		[SerializeField]
		private TownCamera			TownCamera = null;
		[SerializeField]
		private TownCharacterViewer TownCharacterViewerComponent = null;
		[SerializeField]
		TownUnitCreate				townUnitCreate = null;

		[SerializeField]
		GameObject oneTapChat = null;

		/// <summary>
		/// Starts as Home, so an unforced changeGlobalButton would skip a first mode of Home; Start
		/// forces one pass for that reason.
		/// </summary>
		private LocalData.UserData.TownType townMode = LocalData.UserData.TownType.Home;

		public bool	ReadyFlag = false;

		/// <summary>
		/// Caps how many units townBoot2 creates; with five entries in CharacterFormList, only
		/// indices 0, 1 and 2 get a unit.
		/// </summary>
		private readonly int unitDispMax = 3;
		/// <summary>
		/// Starts empty, so the first Update with a non-empty room name pushes it to UIStatus.
		/// </summary>
		private string oldRoomName = string.Empty;

		// Use this for initialization
		void Awake()
		{
			// Cameraの起動停止
			TownCamera.enabled = false;
			// The camera stays off until townBoot2 finds the player's transform; Awake runs before
			// OnEnable, so this disable always comes first.
			createPlayerCharacterInfo = this.gameObject.AddComponent<CreatePlayerCharacterInfo>();
		}

		void Start()
		{
			// Forced so the buttons and header for the current mode are applied even when that
			// mode equals the initial Home value.
			changeGlobalButton(true);

			// townBoot only waits until the globals and CommandReceive exist, then ends with no
			// further work.
			StartCoroutine(townBoot());
		}

		IEnumerator townBoot()
		{
			while(UniqueComponent<gv>.Instance == null) {
				yield return new WaitForSeconds(0.02f);
			}
			while(UniqueComponent<gv>.Instance.UserData == null || CommandReceive.Instance == null) {
				yield return new WaitForSeconds(0.02f);
			}

			yield break;
		}

		void OnEnable()
		{
			// Unity calls OnEnable on every enable, so each re-enable repeats the whole boot: the
			// character request, the waits and the unit creation.
			StartCoroutine(townBoot2());
		}

		IEnumerator townBoot2()
		{
			while(UniqueComponent<gv>.Instance == null) {
				yield return new WaitForSeconds(0.02f);
			}
			while(UniqueComponent<gv>.Instance.UserData == null || CommandReceive.Instance == null) {
				yield return new WaitForSeconds(0.02f);
			}

			// The player's transform is looked up by an id built from the PLAYER type and the user
			// id, polled every 0.02 seconds.
			CreatePlayerCharacter();

			// 自分のキャラクター生成待ち
			while(TownCharacterViewerComponent.FindCharacterTransform(TownUtility.GetUniqId(TownUtility.TownCharacterType.PLAYER, UniqueComponent<gv>.Instance.UserData.UserId)) == null)
			{
				yield return new WaitForSeconds(0.02f);
			}

			LocalData.data.PlayerID = UniqueComponent<gv>.Instance.UserData.UserId;

			// Cameraの起動
			TownCamera.enabled = true;

			// Set only after the camera is on, so it signals that the player's character exists.
			ReadyFlag = true;

			for(int _itr=0;_itr<UniqueComponent<gv>.Instance.UserData.CharacterFormList.Count;++_itr)
			{
				if(_itr >= unitDispMax)
					break;
				
				townUnitCreate.Create(UniqueComponent<gv>.Instance.UserData.CharacterFormList[_itr].Id);
			}
			yield break;
		}

		void oneTapChatEnable(bool flag)
		{
			// Update calls this every frame, so SetActive is called only when the state actually
			// differs.
			if(oneTapChat.activeSelf != flag){
				oneTapChat.SetActive(flag);
			}
		}

		// Update is called once per frame
		void Update()
		{
			if(!oldRoomName.Equals(LocalData.data.RoomName)){
				UniqueComponent<UIStatus>.Instance.SetTownId(LocalData.data.RoomName);
				oldRoomName = LocalData.data.RoomName;
			}

			// Unforced, this rebuilds the buttons only on frames where the town mode has changed.
			changeGlobalButton();

			oneTapChatEnable(LocalData.data.TownMode == LocalData.UserData.TownType.Simplicity);
		}

		void CreatePlayerCharacter()
		{
			createPlayerCharacterInfo.CreateInfo(this);
		}

#region ICreatePlayerCharacterInfo
		public void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info)
		{
			// The weapon fields are overwritten before the info is stored and sent, so the town
			// character goes out with no weapon.
			info.characterInfo.WeaponType = Constant.WeaponType.None;
			info.characterInfo.WeaponModelID = -1;

			LocalData.data.characterInfo = info.characterInfo;

			// リアルタイムで位置情報送信

			if( TownClient.Methods.IsConnected() == false )
			{
				// Connect
				var townUserAllData = Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance.GetTownUserAllData(
					                      UniqueComponent<gv>.Instance.UserData,
					                      LocalData.data.characterInfo,
					                      new Vector3(0f,0.1f,0f)
				                      );
				// With no connection yet, the full bundle built above is used to connect.
				Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance.Connect(0L, townUserAllData);
			}
			else
			{
				// When already connected, the same bundle is built, but only its UserData is sent
				// as an update and passed to Refresh with the user id.
				var townUserAllData = Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance.GetTownUserAllData(
					UniqueComponent<gv>.Instance.UserData,
					LocalData.data.characterInfo,
					new Vector3(0f,0.1f,0f)
				);

				// User Data UpdateRequest
				TownClient.Methods.UpdateUserData( townUserAllData.UserData );

				// refresh
				Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance.Refresh(
					UniqueComponent<gv>.Instance.UserData.UserId,
					townUserAllData.UserData);
			}

		}
		public void OnGetPlayerCharacterInformationError(long unitId)
		{
			// character info not exist
		}
#endregion
		private void changeGlobalButton(bool force = false)
		{
			// Example: a change from Home to Detail mismatches townMode, so the buttons are
			// rebuilt once; later frames match and skip.
			if(townMode != LocalData.data.TownMode || force) {
				townMode = LocalData.data.TownMode;

				// All three cases bind the same actions to buttons C, B and A (quest, Arena,
				// PartyOrganization); they differ in the side buttons and the header line.
				switch(LocalData.data.TownMode) {
					case LocalData.UserData.TownType.Home:
						UniqueComponent<UIGlobalMenu>.Instance.setTownButton();
						UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
							UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_C, 
							new UIGlobalMenu.globalMenuButtonCallBack(()=>{
								UniqueComponent<UIGlobalMenu>.Instance.questButtonBehavior();
							}),
							"A_UI_Global_Button_03");
						UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
							UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_B, 
							new UIGlobalMenu.globalMenuButtonCallBack(()=>{
								Bellero.Yatagarasu.Navigator.Navigate("Arena");
							}),
							"A_UI_Global_Button_05");
						UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
							UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_A, 
							new UIGlobalMenu.globalMenuButtonCallBack(()=>{

							Bellero.Yatagarasu.Navigator.Navigate("PartyOrganization");
							}),
							"A_UI_Global_Button_04");
						UniqueComponent<UIGlobalMenu>.Instance.setMenuButton();
							
						UIStatus.SetHomeHeaderLine();
						break;
					case LocalData.UserData.TownType.Detail: {
							UniqueComponent<UIGlobalMenu>.Instance.setHomeButton();
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_C, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{
									UniqueComponent<UIGlobalMenu>.Instance.questButtonBehavior();
								}),
								"A_UI_Global_Button_03");
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_B, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{
									Bellero.Yatagarasu.Navigator.Navigate("Arena");
								}),
								"A_UI_Global_Button_05");
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_A, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{
									Bellero.Yatagarasu.Navigator.Navigate("PartyOrganization");
								}),
								"A_UI_Global_Button_04");
							// Detail gets a back button that sends a TownMode command through
							// CommandReceive.ReceiveCommand, carrying Simplicity cast to int.
							UniqueComponent<UIGlobalMenu>.Instance.setBackButton(
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{	
									Hashtable h = new Hashtable();
									h.Add("Cmd", "TownMode");
									h.Add("Mode", (int)LocalData.UserData.TownType.Simplicity);
									CommandReceive.ReceiveCommand(h);
								}));
								
							UIStatus.SetTownHeaderLine();
							break;
						}
					// Same as Detail except it restores the menu button in place of the back
					// button.
					case LocalData.UserData.TownType.Simplicity: {
							UniqueComponent<UIGlobalMenu>.Instance.setHomeButton();
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_C, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{
									UniqueComponent<UIGlobalMenu>.Instance.questButtonBehavior();
								}),
								"A_UI_Global_Button_03");
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_B, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{
									Bellero.Yatagarasu.Navigator.Navigate("Arena");
								}),
								"A_UI_Global_Button_05");
							UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
								UIGlobalMenu.GlobalMenuButtonIndex.SCENE_BUTTON_A, 
								new UIGlobalMenu.globalMenuButtonCallBack(()=>{

								Bellero.Yatagarasu.Navigator.Navigate("PartyOrganization");
								}),
								"A_UI_Global_Button_04");
							UniqueComponent<UIGlobalMenu>.Instance.setMenuButton();
								
							UIStatus.SetTownHeaderLine();
							break;
						}	
				}
			}
		}
	}
}
