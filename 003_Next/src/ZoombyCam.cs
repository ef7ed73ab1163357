using UnityEngine;

namespace Next
{
	/// <summary>Zoom of the equipment viewer's camera: how far it may zoom, and whether turning (Peering) is allowed with it.</summary>
	public class ZoombyCam : MonoBehaviour
	{
		public bool bPeeringEnable = true;
		public float range = 1f;

		public void setRange(float range)
		{
			this.range = range;
		}
	}
}
