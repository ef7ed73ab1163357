using System.Linq;
using UnityEngine;

/// <summary>
/// The guide character's speech window: the window (faded in and out by its tweeners) and the
/// message typed out by its typewriter effect. Made by code, it builds its widgets.
/// </summary>
public class UIGuideDialogue : MonoBehaviour
{
	[SerializeField]
	private UIWidget window;

	[SerializeField]
	private UILabel message;

	[SerializeField]
	private TypewriterEffect messageEffect;

	[SerializeField]
	private UITweener[] windowTweeners;

	public UIWidget Window
	{
		get { return window; }
	}

	public UILabel Message
	{
		get { return message; }
	}

	public TypewriterEffect MessageEffect
	{
		get { return messageEffect; }
	}

	public UITweener[] WindowTweeners
	{
		get { return windowTweeners; }
	}

	/// <summary>True while a window tweener plays.</summary>
	public bool IsTweening
	{
		get { return windowTweeners.Any(x => x.enabled); }
	}

	private void Awake()
	{
		if (window == null)
		{
			var windowObject = new GameObject("Window");
			windowObject.transform.SetParent(transform, false);
			window = windowObject.AddComponent<UISprite>();
			var fade = windowObject.AddComponent<TweenAlpha>();
			fade.from = 0f;
			fade.duration = 0.2f;
			fade.enabled = false;
			windowTweeners = new UITweener[] { fade };
			var messageObject = new GameObject("Message");
			messageObject.transform.SetParent(windowObject.transform, false);
			message = messageObject.AddComponent<UILabel>();
			messageEffect = messageObject.AddComponent<TypewriterEffect>();
		}
	}
}
