/*
 * Drives a one-off arena tutorial popup as a coroutine. StartTutorial calls Run only when IsDone
 * is false and the introduction tutorial is finished, and otherwise disables and hides this
 * object. Running fetches the tutorial record for Topic and waits for the answer. If the record is
 * already finished, it just closes. Otherwise it locks the global menu buttons, shows the popup,
 * reports completion through Finish and then closes.
 */
namespace Next.Tutorial
{
	internal sealed class ArenaFullEnergyAttackTutorial : OptionalTutorial
	{
		/// <summary>
		/// Static, so one flag covers every instance; once Done sets it, later StartTutorial calls
		/// only hide the object.
		/// </summary>
		public static bool IsDone;

		public ArenaFullEnergyAttackTutorial()
		{
		}

		static ArenaFullEnergyAttackTutorial()
		{
		}

		public void StartTutorial()
		{
			if (!ArenaFullEnergyAttackTutorial.IsDone && IntroductionTutorial.IsFinished)
			{
				this.Run();
			}
			else
			{
				this.enabled = false;
				base.gameObject.SetActive(false);
			}
		}

		private void Done()
		{
			this.enabled = false;
			base.gameObject.SetActive(false);
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
			ArenaFullEnergyAttackTutorial.IsDone = true;
		}

		protected override System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			Next.TutorialSystem system = TutorialSystem.Instance;
			// Stays null until the Fetch callback runs, so the loop below waits one frame at a
			// time for the answer.
			bool? isFinished = null;
			bool? isFinishedPremiseTutorial = null;
			Bellero.PromiseExtensions.Then<Model.Master.ParsedTutorial>(OptionalTutorial.Fetch(this.Topic), delegate(Model.Master.ParsedTutorial result)
			{
				tutorial = result;
				isFinished = new bool?(OptionalTutorial.IsFinished(tutorial));
			});
			while (!isFinished.HasValue)
			{
				yield return null;
			}
			if (isFinished.Value)
			{
				this.Done();
			}
			else
			{
				// Done clears this lock, which keeps the menu usable once the popup flow ends.
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;
				UITutorialPopup popup = Next.TutorialSystemExtensions.OpenTutorialPopup(system, this.Topic);
				popup.ClosedCompletely += delegate
				{
				};
				while (popup.IsOpen())
				{
					yield return null;
				}
				// The Finish callback sets this to false, and the loop below holds Done back until
				// then.
				bool waiting = true;
				OptionalTutorial.Finish(tutorial).Then(delegate(Network.TutorialTakeProvisionResponse result)
				{
					return waiting = false;
				});
				while (waiting)
				{
					yield return null;
				}
				this.Done();
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
			}
		}

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.ArenaFullEnergyAttack;
			}
		}
	}
}
