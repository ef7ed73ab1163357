using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>The frame drawn round what to tap. Made by code, it builds its frame sprite.</summary>
	public class UIEnclosure : MonoBehaviour
	{
		[SerializeField]
		private UIWidget frame;

		private void Awake()
		{
			if (frame == null)
			{
				frame = gameObject.AddComponent<UISprite>();
			}
		}

		/// <summary>Puts the frame round the target, scale times its size.</summary>
		public void Enclose(UIWidget target, float scale = 1f)
		{
			transform.position = target.transform.position;
			frame.width = Mathf.RoundToInt(target.width * scale);
			frame.height = Mathf.RoundToInt(target.height * scale);
		}
	}
}
