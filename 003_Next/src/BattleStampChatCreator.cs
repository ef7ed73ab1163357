/*
 * Receives player chat messages during battle and shows each stamp message as a short-lived view
 * placed at the sender's message anchor. Awake makes this component the static Instance and
 * registers it for chat callbacks, and OnDestroy unregisters it. Each accepted message becomes a
 * parameter holding display time, sender name, stamp id, user id and a draw depth, which
 * AddInstantView turns into a child object with a drawer component.
 */
using RealtimeCommunication.Chat;
using Bellero;
using UnityEngine;

namespace Next
{
	public class BattleStampChatCreator : InstantBattleViewCreator<BattleStampChatCreator, BattleStampChatParameter>,
		 ChatClient.IListener, ChatClient.IBattleChatPlayerMessageListener
	{
		public class BattleStampChatDrawer : InstantViewBase
		{
			public override void Initialize(BattleStampChatParameter Param)
			{
				base.Initialize(Param);

				// Fills the entry's name, stamp texture and widget depths, and the tween container
				// starts disabled.
				instance.GetComponent<BattleStampChatEntry>().Initialize(param);
				instance.GetComponent<UiTweenContainer>().SetEnable(false);

			}
		}

		[SerializeField]
		protected MultiPlayerMatchmakeData refMatchmakeData = null;

		[SerializeField]
		protected float drawTime = 1f;

		protected override int highestDepthInInstance
		{
			get { return 5; }
		}

		void Awake()
		{
			Instance = this;

			ChatClient.Methods.AddCallbackTarget(this);

			StampPositionCalculator.Reset();
		}

		void OnDestroy()
		{
			ChatClient.Methods.RemoveCallbackTarget(this);
		}

		protected override void UpdateObserveViewData()
		{
			//インスタンス生成箇所では呼び出さない
		}

		protected override void AddInstantView(BattleStampChatParameter Param)
		{
			GameObject instantView = InstantiateAsChild(transform);
			SetTransform(instantView.transform, Param.UserId);

			Param.OnDisable += () => {
				instantView.GetComponent<UiTweenContainer>().SetDuration(0f);
			};

			BattleStampChatDrawer helper = instantView.RequireComponent<BattleStampChatDrawer>();
			InitializeInstantView(helper, Param);

			helper.Enable();
		}

		protected void SetTransform(Transform Trans, long UserId)
		{
			Trans.SetParent(refMatchmakeData.GetMessageAnchor(UserId, Constant.ChatCategory.Stamp));
			Trans.localPosition = StampPositionCalculator.CalcStampPositionForAnchor(Constant.ChatCategory.Stamp);
		}

		public void OnReceivedBattleChatPlayerMessage(ReceivedBattleChatPlayerMessageArgument Argument)
		{
			//ブロックされているなら受信を処理しない
			if (RealTimeChat.IsBlock(Argument.UserId))
			{
				return;
			}
			// A missing stamp id becomes 0, which IsStampChat then rejects.
			long stampId = Argument.StampId ?? (long)0;
			if (!IsStampChat(stampId))
			{
				return;
			}

			// Takes the larger of this creator's and the one-tap chat creator's LastDepth before
			// GetNextObjectDepth is called, so the two creators' depths stay in one rising
			// sequence.
			LastDepth = Mathf.Max(LastDepth, BattleOneTapChatCreator.Instance.LastDepth);

			BattleStampChatParameter param = new BattleStampChatParameter(
				drawTime,
				Argument.Name,
				stampId,
				Argument.UserId,
				GetNextObjectDepth()
				);

			AddInstantView(param);
		}

		protected bool IsStampChat(long StampId)
		{
			// Ids of 11 and above count as stamps, so 10 is rejected and 11 is accepted.
			if (StampId >= 11L)
			{
				return true;
			}
			return false;
		}
	}
}
