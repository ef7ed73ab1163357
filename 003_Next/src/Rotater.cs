using UnityEngine;

namespace Next
{
	public class Rotater : MonoBehaviour
	{
		public Vector3 speed;

		// Update is called once per frame
		void Update ()
		{
			// Speed is degrees per second on each axis; deltaTime keeps rotation frame-rate
			// independent.
			transform.Rotate ((speed.x * Time.deltaTime), (speed.y * Time.deltaTime), (speed.z * Time.deltaTime));
		}
	}
}
