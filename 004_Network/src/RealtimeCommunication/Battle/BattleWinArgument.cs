/*
 * Value-type payload holding only a user id, for a battle win.
 */
using UnityEngine;

namespace RealtimeCommunication.Battle {
	public struct BattleWinArgument {
		public long UserId;
	}
}
