using Bellero;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A one-tap chat bubble, also a button of the one-tap list: the message, the sender's name and
	/// the symbol button, lifted above earlier bubbles by the parameter's depth; it pops with its
	/// scale tween. Made by code, it makes its labels and button itself.
	/// </summary>
	[RequireComponent(typeof(UiTweenContainer), typeof(TweenScale))]
	public class BattleOneTapChatEntry : MonoBehaviour
	{
		[SerializeField]
		protected UILabel RefMessage = null;
		[SerializeField]
		protected UILabel RefSenderName = null;
		[SerializeField]
		protected UIWidget[] RefWidgets = null;

		public OneTapButton RefOneTapButton;

		private void Awake()
		{
			if (RefMessage == null)
			{
				RefMessage = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
				RefSenderName = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
				RefWidgets = new UIWidget[] { RefMessage, RefSenderName };
			}
			if (RefOneTapButton == null)
			{
				RefOneTapButton = gameObject.RequireComponent<OneTapButton>();
			}
		}

		public void Initialize(BattleOneTapChatParameter SetParam)
		{
			RefMessage.text = SetParam.Message;
			RefSenderName.text = SetParam.SenderName;

			foreach (var widget in RefWidgets)
			{
				widget.depth += SetParam.DrawDepth;
			}
		}
	}
}
