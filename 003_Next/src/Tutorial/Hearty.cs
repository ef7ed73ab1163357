using System;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The hearty (affection) screen: a present used from the item list gets the character's
	/// reaction in the message window and the status is brought up to date; UnlockAbilityEvent
	/// runs when the present has unlocked a new ability.
	/// </summary>
	public class Hearty : HeartyBase
	{
		[SerializeField]
		private MessageWindow heartyMessage;

		public event Action UnlockAbilityEvent;

		public UIHeartyItemList HeartyItemList
		{
			get { return heartyItemList; }
		}

		public MessageWindow HeartyMessage
		{
			get { return heartyMessage; }
		}

		private void Awake()
		{
			heartyItemList.UseItemEvent += OnUseItem;
		}

		/// <summary>Loads the selected unit's liking data and status, as SpecialPresentManager does.</summary>
		private void Start()
		{
			HeartyObjectDataLoader.LoadObjectData(UniqueComponent<gv>.Instance.UserData.CharacterFormList, loader =>
			{
				SetLoadedHeartyObjectData(loader);
				UpdateHeartyStatus();
			});
		}

		private void OnUseItem(UIHeartyItem item, UseItemResponse response)
		{
			HeartyReaction(item, (word, likingType, voiceControlId) => heartyMessage.Open(word));
			UpdateHeartyStatus();
			if (response.IsGetNewSkill && UnlockAbilityEvent != null)
			{
				UnlockAbilityEvent();
			}
		}

		/// <summary>The character's words; open until tapped (OnClick).</summary>
		public class MessageWindow : MonoBehaviour
		{
			[SerializeField]
			private UILabel label;

			public bool IsOpen
			{
				get { return gameObject.activeSelf; }
			}

			public void Open(string word)
			{
				label.text = word;
				gameObject.SetActive(true);
			}

			private void OnClick()
			{
				gameObject.SetActive(false);
			}
		}
	}
}
