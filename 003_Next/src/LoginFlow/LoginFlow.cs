using Bellero.Yatagarasu;
using Network;
using UnityEngine;

namespace Next.LoginFlow
{
	/// <summary>
	/// The login the title screen drives, from its Start: it logs in with the user key this device
	/// keeps (none on a new device), brings the master tables up to date from the login's
	/// master_update_date (MasterUpdater), registers a new user once the terms of use are accepted,
	/// lets the player choose between two save data, then enters home and moves to the home scene.
	/// The title screen also has it clear the master cache and log in again after an account
	/// transfer. Errors are shown, and their actions taken, by the requests' error handling.
	/// </summary>
	public class LoginFlow : MonoBehaviour,
		LoginListener.IEventListener,
		RegisterListener.IEventListener,
		SelectSaveDataListener.IEventListener,
		HomeEnterListener.IEventListener
	{
		/// <summary>The scenes, as the Navigator names them.</summary>
		public const string TitleScene = "Title";
		public const string HomeScene = "Home";

		/// <summary>LocalSaveData key of the user key this device logs in with.</summary>
		public const string UserKeySaveKey = "user_key";

		/// <summary>The new player's name and look that the registration sends (the character creation's choice).</summary>
		[System.Serializable]
		public class RegisterProfile
		{
			public string name = string.Empty;
			public string gender = string.Empty;
			public string faceId = string.Empty;
			public string hairId = string.Empty;
			public string hairColorId = string.Empty;
			public string eyeColorId = string.Empty;
			public string skinColorId = string.Empty;
			public string bodySize = string.Empty;
			public string characterFormId = string.Empty;
			public string naviCharacterId = string.Empty;
		}

		public RegisterProfile registerProfile = new RegisterProfile();

		[SerializeField] private UITitle title;
		[SerializeField] private UIUsePolicyWindow usePolicyWindow;
		[SerializeField] private UISelectSavedataWindow selectSavedataWindow;
		[SerializeField] private UINewdataSelectWindow newdataSelectWindow;
		[SerializeField] private UICacheClearWindow cacheClearWindow;

		/// <summary>While an account transfer runs, replies of the login before it go no further.</summary>
		private bool inheriting = false;

		/// <summary>True once home enter has answered.</summary>
		public bool IsHomeEntered { get; private set; }

		private void Start()
		{
			if (this.title == null)
			{
				this.title = GetComponentInParent<UITitle>();
			}
			if (!Navigator.IsNavigable)
			{
				Navigator.FirstStep(TitleScene);
			}
			this.Login(false);
		}

		private void Login(bool updateDeviceKeyFlag)
		{
			if (string.IsNullOrEmpty(UniqueComponent<gv>.Instance.UserKey))
			{
				UniqueComponent<gv>.Instance.UserKey = UniqueComponent<LocalSaveData>.Instance.GetString(UserKeySaveKey);
			}
			Debug.Log("LoginFlow: login");
			RequestHelper.Login(this, updateDeviceKeyFlag, new RequestOption.SuppressMasterUpdate());
		}

		public void OnLogin(LoginResponse response)
		{
			if (this.inheriting)
			{
				return;
			}
			this.SaveUser();
			Debug.Log("LoginFlow: master update");
			UniqueComponent<MasterUpdater>.Instance.RegisterWantToUpdateMasters(response.LastUpdateDate, this.EnterHome);
		}

		public void OnLoginFailed(string errorCode, LoginResponse response)
		{
			if (this.inheriting)
			{
				return;
			}
			switch (errorCode)
			{
			// A new user, not yet registered.
			case "N0101":
				this.SaveUser();
				if (UniqueComponent<LocalSaveData>.Instance.HasValue(UIUsePolicyWindow.AuthUsePolicyKey))
				{
					this.Register();
				}
				else
				{
					ChildObjects.FindOrCreate(this, ref this.usePolicyWindow, "usePolicyWindow");
					this.usePolicyWindow.Open(this.Register);
				}
				break;
			// Two save data: the player chooses one.
			case "N0102":
				ChildObjects.FindOrCreate(this, ref this.selectSavedataWindow, "selectSavedataWindow");
				this.selectSavedataWindow.Open(response.SaveData, (long selected) => this.SelectSaveData(response.SaveData[selected].UserKey, "0"));
				break;
			// The save data and a new account: the player chooses to start new data or not.
			case "N0103":
				UniqueComponent<gv>.Instance.UserData = response.SaveData[0];
				ChildObjects.FindOrCreate(this, ref this.newdataSelectWindow, "newdataSelectWindow");
				this.newdataSelectWindow.Open((UINewdataSelectWindow.Selected selected) =>
				{
					if (selected == UINewdataSelectWindow.Selected.Yes)
					{
						this.SelectSaveData(response.SaveData[1].UserKey, "1");
					}
					else
					{
						this.SelectSaveData(response.SaveData[0].UserKey, "0");
					}
				});
				break;
			}
		}

		private void Register()
		{
			Debug.Log("LoginFlow: register");
			RegisterProfile profile = this.registerProfile;
			RequestHelper.Register(this, profile.name, profile.gender, profile.faceId, profile.hairId, profile.hairColorId,
				profile.eyeColorId, profile.skinColorId, profile.bodySize, profile.characterFormId, profile.naviCharacterId);
		}

		public void OnRegister(RegisterResponse response)
		{
			this.Login(false);
		}

		public void OnRegisterFailed(string errorCode) { }

		private void SelectSaveData(string userKey, string isNewAccount)
		{
			Debug.Log("LoginFlow: select save data");
			RequestHelper.SelectSaveData(this, userKey, isNewAccount);
		}

		public void OnSelectSaveData(SelectSaveDataResponse response)
		{
			this.SaveUser();
			this.EnterHome();
		}

		public void OnSelectSaveDataFailed(string errorCode) { }

		private void EnterHome()
		{
			Debug.Log("LoginFlow: home enter");
			RequestHelper.HomeEnter(this);
		}

		public void OnHomeEnter(HomeEnterResponse response)
		{
			this.IsHomeEntered = true;
			Debug.Log("LoginFlow: home entered");
			Navigator.Relocate(HomeScene);
		}

		public void OnHomeEnterFailed(string errorCode) { }

		/// <summary>
		/// Keeps the user key for the next start and the id the title screen shows, and has the
		/// title screen show it again.
		/// </summary>
		private void SaveUser()
		{
			UniqueComponent<LocalSaveData>.Instance.SetValue(UserKeySaveKey, UniqueComponent<gv>.Instance.UserKey);
			UniqueComponent<LocalSaveData>.Instance.SetValue(GameConfig.UserIdSaveKey, UniqueComponent<gv>.Instance.UserData.FriendId);
			if (this.title != null)
			{
				this.title.ResetUserIdLabel();
			}
		}

		/// <summary>
		/// Drops and recreates the master tables (the local save data stays), showing their progress,
		/// then forgets the master update dates and logs in again, which fetches the masters anew.
		/// </summary>
		public void OnClick_CasheClear()
		{
			Debug.Log("LoginFlow: cache clear");
			ChildObjects.FindOrCreate(this, ref this.cacheClearWindow, "cacheClearWindow");
			this.cacheClearWindow.Open(Model.ModelTables.DropTables(Model.ModelTables.EnumerateModelsForCasheClear(), () =>
			{
				this.cacheClearWindow.Close();
				UniqueComponent<MasterUpdater>.Instance.ClearCache();
				this.Login(false);
			}));
		}

		/// <summary>An account transfer is about to be sent.</summary>
		public void OnInherting()
		{
			this.inheriting = true;
		}

		/// <summary>The transfer gave this device the account's user key: log in with it.</summary>
		public void OnInherting_Relogin()
		{
			this.inheriting = false;
			this.Login(true);
		}
	}
}
