using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>
	/// The finger pointing at what to tap. TapMotion (taps in place) and SwipeMotion (moves
	/// between two points) run while enabled. Made by code, it builds its sprite and motions.
	/// </summary>
	public class UIPointer : MonoBehaviour
	{
		[SerializeField]
		private UISprite sprite;

		[SerializeField]
		private TweenScale tapMotion;

		[SerializeField]
		private TweenPosition swipeMotion;

		public UISprite Sprite
		{
			get { return sprite; }
		}

		public TweenScale TapMotion
		{
			get { return tapMotion; }
		}

		public TweenPosition SwipeMotion
		{
			get { return swipeMotion; }
		}

		private void Awake()
		{
			if (sprite == null)
			{
				var spriteObject = new GameObject("Sprite");
				spriteObject.transform.SetParent(transform, false);
				sprite = spriteObject.AddComponent<UISprite>();
				tapMotion = spriteObject.AddComponent<TweenScale>();
				tapMotion.to = new Vector3(0.9f, 0.9f, 1f);
				tapMotion.style = UITweener.Style.PingPong;
				tapMotion.duration = 0.5f;
				tapMotion.enabled = false;
				swipeMotion = gameObject.AddComponent<TweenPosition>();
				swipeMotion.style = UITweener.Style.Loop;
				swipeMotion.enabled = false;
			}
		}

		/// <summary>Puts the pointer on the target.</summary>
		public void Point(UIWidget target)
		{
			transform.position = target.transform.position;
		}
	}
}
