/*
 * Drives the arena history panel inside chat. Opening it loads the current arena season and the
 * history records and shows them in chatArenaHistory, and picking a record posts it as a chat
 * message. The back-key state set through setCollider ties the back-button handler and the
 * collider object to the panel's phase: loading, shown or removed. OnEnable and OnDisable return
 * the panel to the removed state. A static field records which button started a replay.
 */
namespace Next {
using UnityEngine;
using System;
using System.Collections.Generic;
using Model;
using Model.Master;
using Next.Android;
using Bellero;
using Network;

public class ChatArena : MonoBehaviour {
	public enum ChatArenaPlayButtonType {
		None = 0,
		Chat = 1,
		ArenaHistoryList = 2,
	}

	/// <summary>
	/// This field is static, so it outlives this component. The play buttons set it to Chat or
	/// ArenaHistoryList before a replay starts.
	/// </summary>
	public static ChatArenaPlayButtonType ArenaBattleLoad = ChatArenaPlayButtonType.None;

	[SerializeField]
	private ChatArenaHistory chatArenaHistory;

	[SerializeField]
	private GameObject colliderObject;

	private ParsedArenaSeason cacheArenaSeason;

	/// <summary>
	/// Stops the chat-blocked message box from opening twice. It is cleared when that box closes or
	/// when the component is enabled.
	/// </summary>
	private bool buttonLockFlag = false;

	public enum BackkeyType {
		Remove = 0,
		BackkeyStop = 1,
		BackkeyRun = 2
	}

	private BackkeyType backKeyStat = BackkeyType.Remove;

	private long backButtonPriority = 100000000;

	private void OnEnable() {
		buttonLockFlag = false;
		setCollider(BackkeyType.Remove);
	}

	private void OnDisable() {
		chatHistoryClose();
	}

	/// <summary>
	/// This is the back-button handler. It closes the panel only in BackkeyRun and does nothing
	/// while loading (BackkeyStop).
	/// </summary>
	public void backkeyDummyFunc() {
		if (backKeyStat == BackkeyType.BackkeyRun) {
			chatHistoryClose();
		}
	}

	private void setCollider(BackkeyType backkeyType) {
		backKeyStat = backkeyType;
		// The handler is removed on every call, so Remove leaves none registered, and the other
		// two states add it back once.
		BackButtonOrderedEvents.RemoveHandler(backkeyDummyFunc);

		switch(backkeyType) {
		case BackkeyType.BackkeyRun:
			BackButtonOrderedEvents.AddHandler(backButtonPriority, backkeyDummyFunc);
			// The list is shown here, so the collider object is hidden and the back key closes the
			// panel.
			colliderObject.SetActive(false);
			break;

		case BackkeyType.BackkeyStop:
			BackButtonOrderedEvents.AddHandler(backButtonPriority, backkeyDummyFunc);
			// While loading, the collider object is active. The handler is registered, but
			// backkeyDummyFunc ignores this state.
			colliderObject.SetActive(true);
			break;

		default:
			colliderObject.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Chains the fetches: the held season groups, then the first group's seasons, then the season
	/// running at server time. Whether that chain succeeds or fails,
	/// ArenaHistoryObjectDataLoader.LoadObjectData runs next; only HoldingArenaSeason differs
	/// between the two paths.
	/// </summary>
	private void chatHistoryLoader(Action<ArenaHistoryObjectDataLoader> complete, Action<string> failed) {
		Promisify.Fetch<ParsedArenaSeasonGroup>(
		(onGot) => {
			Network.RequestHelper.GetParsedArenaSeasonGroupListBeingHeld(new Network.RequestHelper.Listeners.ArenaSeasonGroup(onGot));
		}).Then((properties) => {
			// With no group held, the rejection skips straight to Catch, which clears
			// HoldingArenaSeason.
			if (properties.Count <= 0) return Promise.Reject<ParsedArenaSeasonGroup>((Exception)null);
			return Promise.Resolve(properties[0]);
		}).Then((result) => {
			return Promisify.Fetch<ParsedArenaSeason>((onGot) => {
				Network.RequestHelper.GetParsedArenaSeasonListByArenaSeasonGroupId(new Network.RequestHelper.Listeners.ArenaSeason(onGot), result.Id.ToString());
			});
		}).Then((result) => {
			// StartDate is inclusive and EndDate exclusive: a season running from day 1 to day 8
			// matches on day 3 but not on day 8. If nothing matches, Find yields null.
			return result.Find(x => 
								DateTime.Parse(x.StartDate) <= UniqueComponent<gv>.Instance.Now.ServerTime
								&& UniqueComponent<gv>.Instance.Now.ServerTime < DateTime.Parse(x.EndDate));
		})
		.Then(result => {
			// OnChatArenaButton sends this cached season's Id with the message.
			cacheArenaSeason = result;
			UniqueComponent<gv>.Instance.HoldingArenaSeason = result;

			ArenaHistoryObjectDataLoader.LoadObjectData(complete, failed);
			return result;
		}).Catch((Exception e) => {
			UniqueComponent<gv>.Instance.HoldingArenaSeason = null;

			ArenaHistoryObjectDataLoader.LoadObjectData(complete, failed);
		});
	}

	/// <summary>
	/// Sets BackkeyStop before loading and BackkeyRun once the list is shown. On failure the state
	/// is removed and the panel stays hidden.
	/// </summary>
	public void OnChatHistoryOpenButton() {
		setCollider(BackkeyType.BackkeyStop);

		chatHistoryLoader(
			(ArenaHistoryObjectDataLoader loader) => {
				chatArenaHistory.gameObject.SetActive(true);
				chatArenaHistory.UpdateList(loader);
				setCollider(BackkeyType.BackkeyRun);
			},

			(string str) => {
				setCollider(BackkeyType.Remove);
			}
		);
	}

	private void chatHistoryClose() {
		chatArenaHistory.gameObject.SetActive(false);
		setCollider(BackkeyType.Remove);
	}

	public void OnChatHistoryCloseButton() {
		Sound.PlaySE("SE_UI_Menu_Cancel3");
		chatHistoryClose();
	}

	/// <summary>
	/// Only a lone ChatArenaButton under gobj is set; if there are none or several, nothing
	/// changes.
	/// </summary>
	public static void SetChatArenaButton(GameObject gobj, ArenaHistory ah, ParsedArenaQuest quest) {
		ChatArenaButton[] arenaButton = gobj.GetComponentsInChildren<ChatArenaButton>(includeInactive: true);
		if (arenaButton != null) {
			if (arenaButton.Length == 1) {
				arenaButton[0].Set(ah, quest);
			}
		}
	}

	public void OnChatArenaButton() {
		// In Home with no chat user id, a notice is shown instead of sending. buttonLockFlag
		// guards against repeat taps while it is open.
		if (Bellero.Yatagarasu.Navigator.CurrentScene.Equals("Home") && LocalData.data.ChatUserID == 0) {
			if (buttonLockFlag) return;
			buttonLockFlag = true;

			// The this != null check skips the reset if this Unity object was destroyed before the
			// box closed.
			UIMessageBox.Instance.Open(
				string.Empty,
				Localization.Get("Label_ChatBlockInputBox"),
				UIMessageBox.Kind.Ok,
				(UIMessageBox.Selected selected) => {if(this != null) buttonLockFlag = false;}
			);

			return;
		}

		// UIButton.current is the button that raised this click, so the record is read from the
		// ChatArenaButton under it.
		ChatArenaButton[] arenaButton = UIButton.current.gameObject.GetComponentsInChildren<ChatArenaButton>(includeInactive: true);

		if (arenaButton != null) {
			if (arenaButton.Length == 1) {
				string atd = string.Empty;

				// A Type of 0 is labelled attack; any other value is labelled defense.
				if(arenaButton[0].arenaHistory.Type == 0) {
					atd = Localization.Get("Label_ChatArenaHistory_Attack");
				}
				else {
					atd = Localization.Get("Label_ChatArenaHistory_Defense");
				}
				// Builds the attack or defense label followed by the replay time text, then a new
				// line with "vs " and the record's Name.
				string message = string.Format(
					"{0}{1}\nvs {2}",
					atd,
					MenuHelper.GetReplayTimeFormatText(arenaButton[0].arenaHistory.ReplayTime),
					arenaButton[0].arenaHistory.Name
				);

				// Sends the cached season id and the record id together, then closes the panel.
				ChatSend.SendChatMessage(this, message, null, cacheArenaSeason.Id, arenaButton[0].arenaHistory.Id);
				chatHistoryClose();
			}
		}
	}

	public void OnArenaPlayHistoryButton() {
		ChatArena.ArenaBattleLoad = ChatArenaPlayButtonType.ArenaHistoryList;
	}
}
}
