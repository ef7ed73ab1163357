/*
 * Turns the key-item row on or off for key quests and writes the required item number into its
 * label.
 */
using System;
using UnityEngine;

namespace Next
{
	[Serializable]
	public class QuestKeyItemInformation
	{
		[SerializeField]
		private GameObject self;
		[SerializeField]
		private UILabel needItemNumberLabel;
		public void Initialize(bool isKeyQuest, long number)
		{
			this.self.SetActive(isKeyQuest);


			
			// The label is formatted even when the row is hidden.
			this.needItemNumberLabel.text = Localization.Format("Label_Quest_Need_Key_Item_Number", new object[]
			{
				number
			});

		}
	}
}
