using UnityEngine;

namespace RealtimeCommunication.Town
{
	/// <summary>
	/// Where a town user is walking to, how fast, and the action played on the way.
	/// </summary>
	public class TownUserMoveData
	{
		public Vector3 TargetPosition;
		public float MoveSpeed;
		public long ActionNumber;
	}
}
