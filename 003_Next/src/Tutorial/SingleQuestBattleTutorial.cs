/*
 * Runs the battle topic's optional tutorial. Start runs it only when the static _IsDone flag is
 * unset and the introduction tutorial is finished, and otherwise disables the object. Running
 * waits on the base ShowTopicOnce, and then Done disables the object and sets the flag.
 */
using static Constant;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using UnityEngine;

namespace Next.Tutorial
{
	public sealed class SingleQuestBattleTutorial : OptionalTutorial
	{
		[SerializeField]
		private UIButton[] disabledButtons;

		[SerializeField]
		private UIButton callAssistantButton;

		[SerializeField]
		private UIButton executeGODButton;

		[SerializeField]
		private GameObject targetSelector;

		[SerializeField]
		private CharacterBalloonTextCreator characterBalloon;

		[SerializeField]
		private BattlePhaseProcedure phaseProcedure;

		[SerializeField]
		private BattleOptionSwitcher optionSwitcher;

		[SerializeField]
		private Next.TheaterScript.Theater originalEngine;

		[SerializeField]
		private TextAsset mainScript;

		[SerializeField]
		private UiAssistant uiAssistant;

		[SerializeField]
		private DataDrainView dataDrainView;

		public static bool _IsDone;

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.Battle;
			}
		}

		private void Start()
		{
			if (!SingleQuestBattleTutorial._IsDone && IntroductionTutorial.IsFinished)
			{
				this.Run();
			}
			else
			{
				base.enabled = false;
				base.gameObject.SetActive(false);
			}
		}

		private void Done()
		{
			base.enabled = false;
			base.gameObject.SetActive(false);
			SingleQuestBattleTutorial._IsDone = true;
		}

		/// <summary>
		/// Shows the topic's explanation unless it has been read, then records it as read.
		/// </summary>
		protected override System.Collections.IEnumerator Running()
		{
			yield return ShowTopicOnce();
			Done();
		}

		/// <summary>
		/// Dequeues commands from the engine until count Yield commands have been removed, the
		/// Yields included; with A, Yield, B, Yield, C queued and count 2, only C remains, and a
		/// count of zero or less removes nothing.
		/// </summary>
		private static void Skip(Next.TheaterScript.Theater engine, int count)
		{
			int i = 0;
			while (i < count)
			{
				if (engine.PeekCommand() is Next.TheaterScript.Commands.Yield)
				{
					i++;
				}
				engine.DequeueCommand();
			}
		}

		/// <summary>
		/// Copies the demo state into UiSkillIcon.IsStopSE; the party argument is not read.
		/// </summary>
		private static void OnDemoStateChanged(bool value, BattleParty party)
		{
			UiSkillIcon.IsStopSE = value;
		}
	}
}
