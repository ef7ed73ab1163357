using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Network;
using NativePlugins;
using RealtimeCommunication.Town;
using UnityEngine;

namespace Next
{
	/// <summary>One user in the joined town: the look the town shares and where the user walks.</summary>
	public class RealTimeData
	{
		public long UserId;
		public TownUserData UserData;
		public float TargetPositionX;
		public float TargetPositionY;
		public float TargetPositionZ;
		public float MoveSpeed;
		/// <summary>The action the user plays (100 a yell, 101 a tap of training).</summary>
		public long Motion;
		/// <summary>This user has already had a yell from us.</summary>
		public bool YellFlag;
		/// <summary>The moves received for the user, a move sent again to the same spot too.</summary>
		public int MoveCount;
	}

	/// <summary>
	/// The users of the town joined through the town client, kept from its events; joins, moves and
	/// leaves are also handed to the town's CommandReceive when the scene has one.
	/// </summary>
	public class RealTimeDataControl : Singleton<RealTimeDataControl, RealTimeDataControl.Traits>,
		TownClient.IInitialSyncListener, TownClient.IHadJoinedListener, TownClient.IHasLeftListener,
		TownClient.ISyncUserDataListener, TownClient.ISyncUserMoveListener, TownClient.IDisconnectedListener
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName { get { return "RealTimeDataControl"; } }
		}

		private readonly Dictionary<long, RealTimeData> users = new Dictionary<long, RealTimeData>();
		private bool showDisconnectedMessage;
		private bool disconnectRequested;
		private bool tutorialMode;

		public void ShowDisconnectedMessageFlag(bool flag)
		{
			showDisconnectedMessage = flag;
		}

		/// <summary>In tutorial mode only the user's own figure is listed.</summary>
		public void SetTutorialModeFlag(bool flag)
		{
			tutorialMode = flag;
		}

		/// <summary>
		/// Listens to the town client and, unless a connection is up or on its way, joins the town
		/// after delay seconds with the user's own data.
		/// </summary>
		public void Connect(long townNumber, float delay)
		{
			CreateTownClientIfMissing();
			TownClient.Methods.RemoveCallbackTarget(this);
			TownClient.Methods.AddCallbackTarget(this);
			disconnectRequested = false;
			if (!TownClient.Methods.IsConnecting())
			{
				StartCoroutine(connect(townNumber, delay));
			}
		}

		private IEnumerator connect(long townNumber, float delay)
		{
			if (delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}
			Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance.Connect(townNumber, OwnTownUserAllData());
		}

		/// <summary>The town client is a prefab made once, when the scene has none.</summary>
		internal static void CreateTownClientIfMissing()
		{
			if (Object.FindObjectOfType<TownClient>() == null)
			{
				PrefabFactory.createUnique("RealtimeCommunication/TownClient");
			}
		}

		/// <summary>The user's own data for the town, standing at the origin.</summary>
		private static TownUserAllData OwnTownUserAllData()
		{
			var town = Singleton<TownRealtimeData, TownRealtimeData.Traits>.Instance;
			return town.GetTownUserAllData(UniqueComponent<gv>.Instance.UserData, LocalData.data.characterInfo, Vector3.zero);
		}

		public void Disconnect()
		{
			disconnectRequested = true;
			TownClient.Methods.Disconnect();
		}

		public bool IsConnected()
		{
			return TownClient.Methods.IsConnected();
		}

		public List<long> GetUserList()
		{
			if (tutorialMode)
			{
				return users.Keys.Where(id => id == UniqueComponent<gv>.Instance.UserData.UserId).ToList();
			}
			return users.Keys.ToList();
		}

		public RealTimeData GetUserData(long userId)
		{
			RealTimeData data;
			return users.TryGetValue(userId, out data) ? data : null;
		}

		/// <summary>Sends the user's own walk (and the action played on the way) to the town.</summary>
		public void UpdateUserMove(Vector3 target, float moveSpeed, long motion = 0)
		{
			if (TownClient.Methods.IsUpdatable())
			{
				TownClient.Methods.UpdateUserMove(new TownUserMoveData { TargetPosition = target, MoveSpeed = moveSpeed, ActionNumber = motion });
			}
		}

		/// <summary>Sends the user's look again after a change of equipment.</summary>
		public void UpdateEquipment()
		{
			if (TownClient.Methods.IsUpdatable())
			{
				TownClient.Methods.UpdateUserData(OwnTownUserAllData().UserData);
			}
		}

		/// <summary>Replaces a user's look (the user's own after the town client has sent it) and puts its figure anew.</summary>
		public void Refresh(long userId, TownUserData userData)
		{
			var data = GetUserData(userId);
			if (data != null)
			{
				data.UserData = userData;
				addCharacter(data);
			}
		}

		public void OnInitialSync(InitialSyncArgument argument)
		{
			foreach (var pair in argument.Data)
			{
				join(pair.Key, pair.Value);
			}
			foreach (long userId in argument.SentYellUserId ?? new long[0])
			{
				var data = GetUserData(userId);
				if (data != null)
				{
					data.YellFlag = true;
				}
			}
		}

		public void OnHadJoined(long userId, TownUserAllData data)
		{
			join(userId, data);
		}

		public void OnHasLeft(long userId)
		{
			if (users.Remove(userId))
			{
				Hashtable command = new Hashtable();
				command.Add("Cmd", "TownCharDel");
				command.Add("UniqId", TownUtility.GetUniqId(TownUtility.TownCharacterType.PLAYER, userId));
				CommandReceive.ReceiveCommand(command);
			}
		}

		public void OnSyncUserData(long userId, TownUserData userData, Dictionary<string, object> updateData)
		{
			Refresh(userId, userData);
		}

		public void OnSyncUserMove(long userId, TownUserMoveData moveData)
		{
			var data = GetUserData(userId);
			if (data == null)
			{
				return;
			}
			setMove(data, moveData);

			Hashtable command = new Hashtable();
			command.Add("Cmd", "TownCharUpdate");
			command.Add("UniqId", TownUtility.GetUniqId(TownUtility.TownCharacterType.PLAYER, userId));
			command.Add("AiCmd", "AiTargetMove");
			command.Add("TargetPositionX", data.TargetPositionX);
			command.Add("TargetPositionY", data.TargetPositionY);
			command.Add("TargetPositionZ", data.TargetPositionZ);
			command.Add("MoveSpeed", data.MoveSpeed);
			CommandReceive.ReceiveCommand(command);
		}

		public void OnDisconnected()
		{
			foreach (long userId in users.Keys.ToList())
			{
				OnHasLeft(userId);
			}
			if (showDisconnectedMessage && !disconnectRequested)
			{
				UIMessageBox.Instance.Ok(string.Empty, "Label_Town_Disconnected", "Label_MessageBox_Ok");
			}
		}

		private void join(long userId, TownUserAllData allData)
		{
			var data = new RealTimeData { UserId = userId, UserData = allData.UserData };
			setMove(data, allData.MoveData ?? new TownUserMoveData());
			users[userId] = data;
			addCharacter(data);
		}

		/// <summary>Puts the user's figure in the town's viewer, anew in a town opened again on a live session.</summary>
		private void addCharacter(RealTimeData data)
		{
			long userId = data.UserId;
			bool own = userId == UniqueComponent<gv>.Instance.UserData.UserId;
			Hashtable command = new Hashtable();
			command.Add("Cmd", "TownCharAdd");
			command.Add("UserId", userId);
			command.Add("Type", (byte)TownUtility.TownCharacterType.PLAYER);
			command.Add("Level", data.UserData.Rank);
			command.Add("Rank", data.UserData.Rank.ToString());
			command.Add("Sex", data.UserData.BaseType);
			command.Add("Name", data.UserData.Name);
			command.Add("PositionX", data.TargetPositionX);
			command.Add("PositionY", data.TargetPositionY);
			command.Add("PositionZ", data.TargetPositionZ);
			command.Add("AiCmd", "AiTargetMove");
			command.Add("AiValue", string.Empty);
			command.Add("Character.Information", own ? LocalData.data.characterInfo : null);
			CommandReceive.ReceiveCommand(command);
		}

		private static void setMove(RealTimeData data, TownUserMoveData moveData)
		{
			data.TargetPositionX = moveData.TargetPosition.x;
			data.TargetPositionY = moveData.TargetPosition.y;
			data.TargetPositionZ = moveData.TargetPosition.z;
			data.MoveSpeed = moveData.MoveSpeed;
			data.Motion = moveData.ActionNumber;
			data.MoveCount++;
		}
	}

	/// <summary>
	/// Joins a town: asks the game server for the town's address, then connects the town client
	/// with the user's data; builds that data from the user and the look of the user's character.
	/// </summary>
	public class TownRealtimeData : Singleton<TownRealtimeData, TownRealtimeData.Traits>, WSGetTownUrlListener.IEventListener
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName { get { return "TownRealtimeData"; } }
		}

		private TownUserAllData joining;

		public TownUserAllData GetTownUserAllData(Model.User user, Character.Information characterInfo, Vector3 position)
		{
			var userData = new TownUserData
			{
				Name = user.Name,
				FriendId = user.FriendId,
				SituationNumber = 0,
			};
			if (user.ParameterList != null && user.ParameterList.Count > 0)
			{
				userData.Rank = user.ParameterList[0].Rank;
				userData.TitleId = user.ParameterList[0].TitleId;
			}
			if (user.PlayerModelList != null && user.PlayerModelList.Count > 0)
			{
				var model = user.PlayerModelList[0];
				userData.BaseType = model.BaseType;
				userData.CharacterFormId = model.CharacterFormId;
				userData.BodySize = model.BodySize;
				userData.BustSize = model.BustSize;
				userData.HairColor = model.HairColor;
				userData.SkinColor = model.SkinColor;
				userData.EyeColor = model.EyeColor;
				userData.PatternColor = model.PatternColor;
				userData.HairId = model.HairModelId;
				userData.FaceId = model.FaceModelId;
				userData.PatternTextureId = model.PatternTextureId;
				userData.WeaponId = model.WeaponId;
				userData.TopArmorId = model.TopArmorId;
				userData.BottomArmorId = model.BottomArmorId;
				userData.HeadArmorId = model.HeadArmorId;
				userData.BackArmorId = model.BackArmorId;
			}
			if (characterInfo != null)
			{
				userData.BackArmorLocatePoint = characterInfo.BackArmorLocatePoint;
				userData.HeadArmorLocatePoint = characterInfo.HeadArmorLocatePoint;
			}
			return new TownUserAllData
			{
				UserData = userData,
				MoveData = new TownUserMoveData { TargetPosition = position },
			};
		}

		/// <summary>
		/// Joins the town with data. While a connection is already on its way, the data is sent
		/// once it is up.
		/// </summary>
		public void Connect(long townNumber, TownUserAllData data)
		{
			if (TownClient.Methods.IsConnecting())
			{
				StartCoroutine(updateWhenConnected(data.UserData));
				return;
			}
			if (joining == null)
			{
				RequestHelper.WSGetTownUrl(this, townNumber.ToString());
			}
			joining = data;
		}

		private IEnumerator updateWhenConnected(TownUserData userData)
		{
			while (TownClient.Methods.IsConnecting() && !TownClient.Methods.IsUpdatable())
			{
				yield return null;
			}
			if (TownClient.Methods.IsUpdatable())
			{
				TownClient.Methods.UpdateUserData(userData);
				Refresh(UniqueComponent<gv>.Instance.UserData.UserId, userData);
			}
		}

		public void Refresh(long userId, TownUserData userData)
		{
			Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.Refresh(userId, userData);
		}

		public void OnWSGetTownUrl(WSGetTownUrlResponse response)
		{
			var data = joining;
			joining = null;
			RealTimeDataControl.CreateTownClientIfMissing();
			TownClient.Methods.Connect(response.Url, UniqueComponent<gv>.Instance.UserData.UserId, VersionInformation.ApplicationVersion,
				UniqueComponent<gv>.Instance.SessionId, response.TownId, data);
		}

		public void OnWSGetTownUrlFailed(string errorCode)
		{
			joining = null;
		}
	}

	/// <summary>The home scene has this object made when it connects; nothing here asks more of it.</summary>
	public class RealTimeDirectMove : Singleton<RealTimeDirectMove, RealTimeDirectMove.Traits>
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName { get { return "RealTimeDirectMove"; } }
		}
	}
}
