/*
 * Shows a popup that asks whether to move on to the next quest, with stamina (WP) cost and current
 * stamina filled in from the player's quest data. Open stores the caller's callback and shows the
 * window, and any Yes, No or back-button press closes it and hands that choice back to the
 * callback.
 */
using Next;
using UnityEngine;
using PlayerQuestData = gv;
namespace Next {
public class UIConfirmNextQuestWindow : UIPopupBase
{
	public enum Selected
	{
		Yes = 0,
		No = 1,
	}

	[SerializeField]
	private Color defaultTextColor;

	[SerializeField]
	private UILabel captionLabel;

	[SerializeField]
	private UILabel needStaminaInfoLabel;

	private System.Action<UIConfirmNextQuestWindow.Selected> onSelect;

	public static UIConfirmNextQuestWindow Instance { get; private set; }

	public override void Setup()
	{
			// Other code can reach the window through the static Instance only after Setup has
			// run.
			UIConfirmNextQuestWindow.Instance = base.GetComponent<UIConfirmNextQuestWindow>();
	}

	public void Open(string nextQuestNumAndName, System.Action<UIConfirmNextQuestWindow.Selected> onSelect)
	{
		this.onSelect = onSelect;

		var needStaminaInfo = string.Empty;
		if (UniqueComponent<PlayerQuestData>.Instance.IsStoryOnlyQuest())
		{
			needStaminaInfo = Localization.Get("Label_Unlock_Quest_StoryOnly");
		}
		else
		{
			// The constant is read as minutes; a value of 5 gives a 5-minute TimeSpan.
			var timeSpan = new System.TimeSpan(0, (int)Tables.ConstantProperty.Instance.GetInt64("WP_RECOVER_TIME"), 0);
			var currentStamina = UniqueComponent<PlayerQuestData>.Instance.CurrentWp(timeSpan);
			var useStamina = QuestUtils.GetUseWp(UniqueComponent<PlayerQuestData>.Instance.SelectQuestScene, UniqueComponent<PlayerQuestData>.Instance.SelectQuestSceneState, false);
			// With current 10 and cost 15 the shortage text is chosen, and the third format
			// argument becomes -5.
			var colorLabel = currentStamina >= useStamina ? "Label_Unlock_Quest_NeedStamina" : "Label_Unlock_Quest_ShortageStamina";
			needStaminaInfo = Localization.Format(colorLabel, useStamina, currentStamina, currentStamina - useStamina);
		}

		// Produces a bracketed hex colour tag such as "[FFFFFF]", put in front of both labels.
		var colorPrefix = string.Format("[{0}]", ColorUtility.ToHtmlStringRGB(this.defaultTextColor));
		this.captionLabel.text = colorPrefix + Localization.Format("Label_Unlock_Quest_Next", nextQuestNumAndName);
		this.needStaminaInfoLabel.text = colorPrefix + needStaminaInfo;

		this.PopupOpen();
	}

	public void Close(UIConfirmNextQuestWindow.Selected selected)
	{
		this.PopupClose();
		// The callback runs only after the popup has begun closing.
		this.onSelect.Invoke(selected);
	}

	public void OnClickNo()
	{
		this.Close(UIConfirmNextQuestWindow.Selected.No);
	}

	public void OnClickYes()
	{
		this.Close(UIConfirmNextQuestWindow.Selected.Yes);
	}

	public override void OnBackButtonPressed()
	{
		// The back button counts as No.
		this.OnClickNo();
	}
}
}
