/*
 * Letterboxes or pillarboxes the camera every frame to keep the width:height aspect.
 */
using UnityEngine;

namespace Next
{
	public class FixedAspect : MonoBehaviour
	{
		[SerializeField]
		private Camera camera;

		[SerializeField]
		private float width;

		[SerializeField]
		private float height;

		private void Update()
		{
			float targetAspect = width / height;
			float screenAspect = (float)Screen.width / (float)Screen.height;
			float scale = screenAspect / targetAspect;
            // For a 16:9 target on a 4:3 screen, scale is 1.333 / 1.778 = 0.75, so the viewport
            // spans y 0.125 to 0.875. A wider screen inverts scale and narrows the viewport
            // horizontally.
            if (1f > scale)
            {
                camera.rect = new Rect(0f, (1f - scale) / 2f, 1f, scale);
                camera.orthographicSize = Screen.height * scale / 2f;
            }
            else
            {
                scale = 1f / scale;
                camera.rect = new Rect((1f - scale) / 2f, 0f, scale, 1f);
                camera.orthographicSize = (float)Screen.height / 2f;
            }
		}
	}
}
