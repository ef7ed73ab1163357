/*
 * Swaps two objects' visibility every interval seconds while bTwincling is set; setBlinkObject
 * picks the pair and restarts the clock.
 */
using UnityEngine;

namespace Next
{
	/// <summary>While bTwincling, shows the two objects in turn, each for interval seconds.</summary>
	public class TwincleLabel : MonoBehaviour
	{
		public bool bTwincling = false;
		public float interval = 1f;

		private GameObject first;
		private GameObject second;
		private float time;

		public void setBlinkObject(GameObject a, GameObject b)
		{
			first = a;
			second = b;
			time = 0f;
		}

		void Update()
		{
			if (!bTwincling || first == null || second == null) return;
			time += Time.deltaTime;
			// For interval 1, time 2.5 gives the count 2, which is even, so first shows.
			bool showFirst = ((int)(time / interval)) % 2 == 0;
			first.SetActive(showFirst);
			second.SetActive(!showFirst);
		}
	}
}
