/*
 * Records the banner's local scale and world position when the component wakes; Start, Update and
 * Tap have empty bodies, so nothing else happens.
 */
using UnityEngine;

namespace Next
{
	public class BannerEffect : MonoBehaviour
	{
		private float frameCount;

		private Vector3 panelScale;

		private Vector3 panelPosition;

		[SerializeField]
		private GameObject rotateObject;

		private float frame;

		private float power;

		private float actTime;

		private readonly float attenuation = 0.8f;

		private readonly float actWaitTime = 30f;

        private void Awake()
        {
            // Both values are taken once, and later moves or scaling do not update them.
            panelScale = new Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
            panelPosition = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
        }

        private void Start()
        {
        }

        private void Update()
        {
        }

        public void Tap()
		{
		}
	}
}
