using UnityEngine;

/// <summary>
/// The guide's message window on the quest and fusion screens. StartMessage shows a message;
/// EndMessage(true) shows at once the part still being typed, EndMessage(false) closes the
/// window. Made by code, it builds its window and label.
/// </summary>
public class UIQuestGuideMessage : MonoBehaviour
{
	public enum MessageTypeEnum
	{
		Normal,
		Dialogue,
	}

	[SerializeField]
	private GameObject window;

	[SerializeField]
	private UILabel messageLabel;

	[SerializeField]
	private TypewriterEffect messageEffect;

	public MessageTypeEnum MessageType { get; set; }

	public UILabel MessageLabel
	{
		get { return messageLabel; }
	}

	private void Awake()
	{
		if (window == null)
		{
			window = new GameObject("Window");
			window.transform.SetParent(transform, false);
			window.AddComponent<UISprite>();
			var label = new GameObject("Message");
			label.transform.SetParent(window.transform, false);
			messageLabel = label.AddComponent<UILabel>();
			messageEffect = label.AddComponent<TypewriterEffect>();
			window.SetActive(false);
		}
	}

	public void StartMessage(string message)
	{
		window.SetActive(true);
		messageEffect.Finish();
		messageLabel.text = message;
		messageEffect.ResetToBeginning();
	}

	public void EndMessage(bool isTyping)
	{
		if (isTyping)
		{
			messageEffect.Finish();
		}
		else
		{
			window.SetActive(false);
		}
	}
}
