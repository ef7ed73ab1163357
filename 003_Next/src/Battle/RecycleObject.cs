using UnityEngine;

namespace Next
{
	/// <summary>
	/// A short-lived battle object (a dropped item, a scheduler) that takes itself out of the
	/// battle when it is no longer wanted.
	/// </summary>
	public class RecycleObject : MonoBehaviour
	{
		/// <summary>Takes the object out of the battle (it goes at the end of the frame).</summary>
		public virtual void Despawn()
		{
			Destroy(gameObject);
		}
	}
}
