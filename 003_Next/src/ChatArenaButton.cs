/*
 * Holds the arena history record behind one chat list button. It greys the button and label in
 * Home when there is no chat user id, the same case in which ChatArena refuses to send.
 */
namespace Next {
using UnityEngine;
using System;
using Model;

public class ChatArenaButton : MonoBehaviour {
	[SerializeField]
	private UIButton button;

	[SerializeField]
	private UILabel buttonLabel;

	public ArenaHistory arenaHistory { get; private set; }

	private void Awake() {
		if (Bellero.Yatagarasu.Navigator.CurrentScene.Equals("Home") && LocalData.data.ChatUserID == 0) {
			button.defaultColor = Color.gray;
			button.disabledColor = Color.gray;
			buttonLabel.color = Color.gray;
		}
	}

	public void Set(ArenaHistory arenaHistory, Model.Master.ParsedArenaQuest quest) {
		if (quest != null) {
			// The quest's party name overwrites the record's Name, which the chat message shows
			// after "vs".
			arenaHistory.Name = quest.PartyName;
		}

		this.arenaHistory = arenaHistory;
	}
}
}
