using UnityEngine;

namespace Next
{
	/// <summary>
	/// The viewer's turning of a shown model: target is the object turned, XAxis and YAxis the
	/// input axes that turn it about x and y (none when null), Sign their direction. HeadLookCtrl
	/// follows this object's yaw. The zoom camera set on it zooms the same target.
	/// </summary>
	public class Peering : MonoBehaviour
	{
		public GameObject target;
		public string XAxis;
		public string YAxis;
		public float Sign = 1f;

		private ZoombyCam zoom;

		public void setZoomByCam(ZoombyCam zoom)
		{
			this.zoom = zoom;
		}
	}
}
