using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Shows the chat log (RealTimeChat's) as lines of one label while it is opened. ChatShowAction
	/// opens it; it is there once a viewer stands, which is what the chat buttons wait for.
	/// </summary>
	public class ChatLogViewer : MonoBehaviour
	{
		public static Action ChatShowAction;

		[SerializeField]
		private UILabel refLogLabel;

		private bool isShow;
		private bool isPauseInit;

		private void OnEnable()
		{
			ChatShowAction = () => isShow = true;
		}

		private void OnDisable()
		{
			ChatShowAction = null;
		}

		/// <summary>A pause leaves the log untouched until the screen says it is set up again.</summary>
		private void OnApplicationPause(bool pause)
		{
			isPauseInit |= pause;
		}

		private void Update()
		{
			if (!isShow || isPauseInit)
			{
				return;
			}
			ChildObjects.FindOrCreate(this, ref refLogLabel, "Log");
			var lines = RealTimeChat.Instance.Log.MessageList.ConvertAll(chat => chat.Name + ": " + chat.Message);
			refLogLabel.text = string.Join("\n", lines.ToArray());
		}

		/// <summary>Empties the log and what is shown of it.</summary>
		public static void MessageClear()
		{
			RealTimeChat.Instance.Log.Clear();
		}

		public bool GetShowFlag()
		{
			return isShow;
		}

		public void Close()
		{
			isShow = false;
		}

		/// <summary>The screen is set up again after a pause: the log is shown again.</summary>
		public void ClearPauseInitFlag()
		{
			isPauseInit = false;
		}
	}
}
