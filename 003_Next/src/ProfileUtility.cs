/*
 * Static helpers the profile screens use for navigation and profile edits. GotoDetail records the
 * selected user id on UniqueComponent<gv>.Instance before navigating to the Profile screen.
 * EditProfile wraps the caller's two callbacks in a private receiver that the network request
 * calls back. The short overload fills the look arguments from the current user data.
 */
namespace Next
{
	/// <summary>
	/// プロフィールヘルパー。外の機能にアクセスしている部分をここに集める。
	/// </summary>
	public static class ProfileUtility
	{
		public static void GotoDetail(string userId)
		{
			// Stored first, so it is in place before navigation starts.
			UniqueComponent<gv>.Instance.SelectProfileUserId = userId;

			Bellero.Yatagarasu.Navigator.Navigate(
				"Profile",
				null
			);
		}


		/// <summary>
		/// Adapts the network listener interface to two optional delegates; a null delegate turns
		/// that callback into a no-op.
		/// </summary>
		private class ProfileEditReceiever : Network.EditProfileListener.IEventListener
		{
			public System.Action<Network.EditProfileResponse> OnEditProfile;
			public System.Action<string> OnEditProfileFailed;

			void Network.EditProfileListener.IEventListener.OnEditProfile(Network.EditProfileResponse response)
			{
				if (OnEditProfile != null)
				{
					OnEditProfile(response);
				}
			}

			void Network.EditProfileListener.IEventListener.OnEditProfileFailed(string errorCode)
			{
				if (OnEditProfileFailed != null)
				{
					OnEditProfileFailed(errorCode);
				}
			}
		}

		/// <summary>
		///  プロフィールを編集する.
		/// </summary>
		/// <param name="userName">ユーザー名</param>
		/// <param name="introduction">自己紹介</param>
		public static void EditProfile(System.Action<Network.EditProfileResponse> onEditProfile, System.Action<string> onEditProfileFailed, string userName, string introduction)
		{
			// Each look value comes from the first entry of PlayerList or PlayerModelList, so both
			// lists must be non-empty.
			EditProfile(onEditProfile, onEditProfileFailed, userName, introduction, 
				UniqueComponent<gv>.Instance.UserData.PlayerList[0].Gender,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].FaceModelId,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].HairModelId,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].HairColor,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].EyeColor,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].SkinColor,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].BodySize,
				UniqueComponent<gv>.Instance.UserData.PlayerModelList[0].CharacterFormId,
				UniqueComponent<gv>.Instance.UserData.NaviCharacterId);
		}

		public static void EditProfile(System.Action<Network.EditProfileResponse> onEditProfile, System.Action<string> onEditProfileFailed, string userName, string introduction, 
			long gender, long faceId, long hairId, long hairColorId, long eyeColorId, long skinColorId, 
			long bodySize, long characterFormId, string naviCharacterId)
		{
			// The profile edit request carries the name and the introduction; the look is not sent.
			Network.RequestHelper.EditProfile(new ProfileEditReceiever()
			{
				OnEditProfile = onEditProfile,
				OnEditProfileFailed = onEditProfileFailed,
			}, userName, introduction);
		}
	}
}
