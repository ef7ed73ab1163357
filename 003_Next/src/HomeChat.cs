/*
 * Creates the unique chat client prefab on wake and clears the stored room name when disabled.
 */
using UnityEngine;

namespace Next
{
	[System.Obsolete("廃止を考えています。使用してる場合は連絡ください.")]
	public class HomeChat : MonoBehaviour
	{
		void Awake()
		{
			PrefabFactory .createUnique ("RealtimeCommunication/ChatClient", null, true);
		}

		void OnDisable()
		{
			LocalData.data.RoomName = string.Empty;
		}
	}
}
