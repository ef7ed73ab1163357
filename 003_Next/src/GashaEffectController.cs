using UnityEngine;

namespace Next
{
	/// <summary>The particle effect behind a gasha card: shown while the card is the current one.</summary>
	public class GashaEffectController : MonoBehaviour
	{
		public void SetVisible(bool visible)
		{
			gameObject.SetActive(visible);
		}
	}
}
