using System;
using UnityEngine;

/// <summary>
/// Takes the reader's taps for a guide message. Setting Message starts it (SetMessage shows it);
/// a tap (OnClick) asks EndMessage whether the whole message is shown, and when it is, the
/// message is done.
/// </summary>
public class UIGuideDialogueInput : MonoBehaviour
{
	private string message;

	public event Action<string> SetMessage;

	public event Func<string, bool> EndMessage;

	public bool IsDone { get; private set; } = true;

	public string Message
	{
		get { return message; }
		set
		{
			message = value;
			IsDone = false;
			if (SetMessage != null)
			{
				SetMessage(value);
			}
		}
	}

	private void OnClick()
	{
		if (!IsDone && (EndMessage == null || EndMessage(message)))
		{
			IsDone = true;
		}
	}
}
