using UnityEngine;

namespace Next
{
	/// <summary>
	/// The face icon of a room member in the co-op lobby: whose it is (friend id) and the look it
	/// stands for (base type and job). The icon art itself is not shipped.
	/// </summary>
	public class FaceIconLoader : MonoBehaviour
	{
		public string FriendId { get; set; }

		public long BaseType { get; set; }

		public long JobId { get; set; }
	}
}
