using System.Collections;
using Bellero;
using Next.Demos;
using UnityEngine.SceneManagement;

namespace Next.Tutorial
{
	sealed partial class OpeningBattleTutorial
	{
		/// <summary>
		/// The opening battle runs with the tutorial's objects hidden. Once the result phase has
		/// sent the battle's end and the server has it, the topic is recorded as finished, the
		/// screen fades out and the opening demo plays, which leads on to the character creation
		/// (CurrentDemoSceneChanged).
		/// </summary>
		protected override IEnumerator TutorialRoutine()
		{
			foreach (var hidden in hideInTutorialMode)
			{
				hidden.SetActive(false);
			}

			var phases = PhaseManager.Instance;
			while (phases.NowPhaseType != Constant.PhaseType.Result)
			{
				yield return null;
			}
			var isEnded = false;
			((ResultPhase)phases.GetPhase(Constant.PhaseType.Result)).AddListenner(response => isEnded = true);
			while (!isEnded)
			{
				yield return null;
			}

			var finished = IntroductionTutorial.Finish(Topic);
			while (finished.State == PromiseStatus.Pending)
			{
				yield return null;
			}
			fadeTweener.enabled = true;
			DemoScene.CurrentChanged += CurrentDemoSceneChanged;
			SceneManager.LoadSceneAsync("demo_001", LoadSceneMode.Additive);
		}
	}
}
