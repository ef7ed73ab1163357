/*
 * Runs when Unity starts this component. It checks whether this arena tutorial is already recorded
 * as finished, after the same IsDone and introduction gating as the other tutorials. Running only
 * fetches the record and waits for it. When the record is finished, Done hides the object;
 * otherwise the coroutine ends and the object stays active.
 */
namespace Next.Tutorial
{
	internal sealed class ArenaPartyOrganizationTutorial : OptionalTutorial
	{
		public static bool IsDone;

		public ArenaPartyOrganizationTutorial()
		{
		}

		static ArenaPartyOrganizationTutorial()
		{
		}

		/// <summary>
		/// Unity calls Start once before the first frame update, so this check needs no outside
		/// call.
		/// </summary>
		private void Start()
		{
			if (!ArenaPartyOrganizationTutorial.IsDone && IntroductionTutorial.IsFinished)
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
			ArenaPartyOrganizationTutorial.IsDone = true;
		}

		protected override System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			Next.TutorialSystem system = TutorialSystem.Instance;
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
		}

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.ArenaPartyOrganization;
			}
		}
	}
}
