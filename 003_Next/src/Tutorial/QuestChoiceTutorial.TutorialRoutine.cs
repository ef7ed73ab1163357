using System.Collections;
using Bellero;
using UnityEngine;

namespace Next.Tutorial
{
	sealed partial class QuestChoiceTutorial
	{
		/// <summary>
		/// The global menu is locked while the guide's script plays on a theater; then all but the
		/// quest list is darkened and the single quest button is pointed at. Once it is tapped,
		/// the topic is recorded as finished, and only then do the button's own handlers run.
		/// </summary>
		protected override IEnumerator TutorialRoutine()
		{
			var system = TutorialSystem.Instance;
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

			var engine = Instantiate(originalEngine);
			engine.gameObject.SetActive(true);
			engine.Compile(mainScript.text);
			engine.CreateAssetBundleCache();
			while (engine.IsCaching)
			{
				yield return null;
			}
			engine.Run();
			// The theater switches its object off once the script has ended.
			while (engine.gameObject.activeSelf)
			{
				yield return null;
			}
			Destroy(engine.gameObject);

			system.StartBlackout(panelForBlackout);
			var target = singleQuestButton.GetComponent<UIWidget>();
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.Enclose(target, 1.2f);
			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.Point(target);
			pointer.TapMotion.enabled = true;

			var waiting = true;
			singleQuestButton.HookOnClick(() =>
			{
				system.EndFocus();
				waiting = false;
				return false;
			});
			while (waiting)
			{
				yield return null;
			}
			Destroy(pointer.gameObject);
			Destroy(enclosure.gameObject);

			var finished = IntroductionTutorial.Finish(Topic);
			while (finished.State == PromiseStatus.Pending)
			{
				yield return null;
			}
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
			EventDelegate.Execute(singleQuestButton.onClick);
		}
	}
}
