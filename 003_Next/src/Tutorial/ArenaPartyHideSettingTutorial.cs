/*
 * Shows a one-off arena tutorial popup, gated like the other optional tutorials by the static
 * IsDone flag and the finished introduction tutorial. Running waits for the fetched tutorial
 * record. If that record is already finished, it only closes. Otherwise it locks the global menu,
 * opens the popup, waits until the popup closes, waits for Finish to answer, and then closes.
 */
namespace Next.Tutorial
{
	internal sealed class ArenaPartyHideSettingTutorial : OptionalTutorial
	{
		public static bool IsDone;

		public ArenaPartyHideSettingTutorial()
		{
		}

		static ArenaPartyHideSettingTutorial()
		{
		}

		public void StartTutorial()
		{
			if (!ArenaPartyHideSettingTutorial.IsDone && IntroductionTutorial.IsFinished)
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
			// Done does not touch the menu lock; on the popup path the lock is released right
			// after Done is called.
			ArenaPartyHideSettingTutorial.IsDone = true;
		}

		protected override System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			Next.TutorialSystem system = TutorialSystem.Instance;
			// Null means the Fetch answer has not arrived yet, and the loop below polls it each
			// frame.
			bool? isFinished = null;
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
				// Set only on the path that shows the popup, so the already-finished path leaves
				// the menu as it was.
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;
				UITutorialPopup popup = Next.TutorialSystemExtensions.OpenTutorialPopup(system, this.Topic);
				popup.ClosedCompletely += delegate
				{
				};
				while (popup.IsOpen())
				{
					yield return null;
				}
				// The Finish callback clears this before Done is called.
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
				return Constant.OptionalTutorial.Topic.ArenaPartyHideSetting;
			}
		}
	}
}
