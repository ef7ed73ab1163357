using UnityEngine;

namespace Next
{
	/// <summary>A quadratic Bezier curve from P0 to P2, drawn towards P1.</summary>
	public class Bezier
	{
		private Vector3 p0;
		private Vector3 p1;
		private Vector3 p2;

		public void SetQBPoint(Vector3 P0, Vector3 P1, Vector3 P2)
		{
			p0 = P0;
			p1 = P1;
			p2 = P2;
		}

		/// <summary>The point at t: P0 at 0, P2 at 1.</summary>
		public Vector3 CalcCurve(float t)
		{
			float u = 1.0f - t;
			return u * u * p0 + 2.0f * u * t * p1 + t * t * p2;
		}
	}
}
