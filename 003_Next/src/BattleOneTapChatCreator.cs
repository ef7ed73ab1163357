/*
 * Turns received battle chat messages into short-lived one-tap chat bubbles at the sender's
 * message anchor. Awake registers the component as the static Instance and as a chat callback
 * target, and OnDestroy unregisters it. Each accepted message becomes a parameter with drawTime
 * and the next object depth, which AddInstantView instantiates, places and initializes through the
 * nested drawer.
 */
using Bellero;
using RealtimeCommunication.Chat;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Shows a one-tap chat bubble at the sender's anchor for each received battle chat message that
	/// carries no stamp (stamps are BattleStampChatCreator's).
	/// </summary>
	public class BattleOneTapChatCreator : InstantBattleViewCreator<BattleOneTapChatCreator, BattleOneTapChatParameter>,
		ChatClient.IListener, ChatClient.IBattleChatPlayerMessageListener
	{
		public class BattleOneTapChatDrawer : InstantViewBase
		{
			public override void Initialize(BattleOneTapChatParameter Param)
			{
				base.Initialize(Param);

				instance.GetComponent<BattleOneTapChatEntry>().Initialize(param);
				instance.GetComponent<UiTweenContainer>().SetEnable(false);
			}
		}

		[SerializeField]
		protected MultiPlayerMatchmakeData refMatchmakeData = null;

		[SerializeField]
		protected float drawTime = 1f;

		void Awake()
		{
			Instance = this;

			ChatClient.Methods.AddCallbackTarget(this);
		}

		void OnDestroy()
		{
			ChatClient.Methods.RemoveCallbackTarget(this);
		}

		protected override void AddInstantView(BattleOneTapChatParameter Param)
		{
			GameObject instantView = InstantiateAsChild(transform);
			instantView.transform.SetParent(refMatchmakeData.GetMessageAnchor(Param.UserId, Constant.ChatCategory.OneTap));
			// The local offset is applied after reparenting, so it is measured from the anchor
			// rather than from this creator's transform.
			instantView.transform.localPosition = StampPositionCalculator.CalcStampPositionForAnchor(Constant.ChatCategory.OneTap);

			BattleOneTapChatDrawer helper = instantView.RequireComponent<BattleOneTapChatDrawer>();
			InitializeInstantView(helper, Param);

			// Enabled only after initialization, so the bubble first appears with its text and
			// depth already set.
			helper.Enable();
		}

		public void OnReceivedBattleChatPlayerMessage(ReceivedBattleChatPlayerMessageArgument Argument)
		{
			// Lines shown locally (OneTapChatButtonPageEntry without user data) have no sender to block.
			if (Argument.UserId != 0L && RealTimeChat.IsBlock(Argument.UserId))
			{
				return;
			}
			// A missing stamp id counts as 0, so a null id becomes symbol 0 and an id of 3 becomes
			// symbol 3. Ids of 11 or more are dropped here.
			long symbol = Argument.StampId ?? 0L;
			if (symbol >= 11L)
			{
				return;
			}

			// The depth from GetNextObjectDepth is added to every widget's depth in
			// BattleOneTapChatEntry.
			BattleOneTapChatParameter param = new BattleOneTapChatParameter(
				drawTime,
				Argument.Message,
				Argument.Name,
				(int)symbol,
				Argument.UserId,
				GetNextObjectDepth()
				);

			AddInstantView(param);
		}
	}
}
