/*
 * Value-type payload holding only a user id, for a heartbeat.
 */
using UnityEngine;

namespace RealtimeCommunication.Battle {
	public struct HeartbeatArgument {
		public long UserId;
	}
}
