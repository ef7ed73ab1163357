using UnityEngine;

namespace Next
{
	/// <summary>
	/// Letterboxes or pillarboxes the camera to the width:height ratio. For example, a 16:9 target
	/// on a 4:3 screen gives 0.75, so the viewport is 75% tall and offset 12.5% from the top.
	/// </summary>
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
			// Width and height must be nonzero, otherwise the ratio divides by zero.
			float num = width / height;
			float num2 = (float)Screen.width * 1f / (float)Screen.height;
			float num3 = num2 / num;
            if (1f > num3)
            {
                camera.rect = new Rect(0f, (1f - num3) / 2f, 1f, num3);
                // Orthographic size is set from screen pixels, so one world unit maps to about one
                // pixel.
                camera.orthographicSize = (float)Screen.height * num3 / 2f;
            }
            else
            {
                num3 = 1f / num3;
                camera.rect = new Rect((1f - num3) / 2f, 0f, num3, 1f);
                camera.orthographicSize = (float)Screen.height / 2f;
            }
		}
	}
}
