/*
 * Loads a parts model under a GameObject through a PartsLoader and keeps one loader component per
 * object, reporting completion through isDone. The static LoadAsync finds or adds the component.
 * The instance method stores the PartsInformation and starts a coroutine that steps the
 * PartsLoader routine once per frame.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;

namespace Next.Character
{
	public class CharacterPartsLoader : MonoBehaviour
	{
		private PartsInformation information = null;

		private PartsLoader partsloader = null;

		private bool isDone;

		private int loadId;

		public PartsInformation PartsInformation { get { return this.information; } }

		public PartsLoader PartsLoader { get { return this.partsloader; } }

		public bool IsDone { get { return this.isDone; } }

		private void OnDestroy()
		{
			if (this.partsloader != null)
			{
				this.partsloader.Dispose();
			}
		}

		public static CharacterPartsLoader LoadAsync(GameObject target, PartsInformation info, UnityAction<GameObject> onSucceed = null, UnityAction onFailed = null)
		{
			var loader = target.GetComponent<CharacterPartsLoader>();
			if (loader == null)
			{
				loader = target.AddComponent<CharacterPartsLoader>();
			}
			loader.LoadAsync(info, onSucceed, onFailed);
			return loader;
		}

		public void LoadAsync(PartsInformation info, UnityAction<GameObject> onSucceed = null, UnityAction onFailed = null)
		{
			this.information = info;
			this.StartCoroutine(this.LoadAsyncRoutine(onSucceed, onFailed));
		}

		private IEnumerator LoadAsyncRoutine(UnityAction<GameObject> onSucceed = null, UnityAction onFailed = null)
		{
			if (this.partsloader == null)
			{
				this.partsloader = new PartsLoader(this.PartsInformation);
			}
			else
			{
				this.partsloader.Information = this.PartsInformation;
			}
			this.isDone = false;
			// Each run takes a new id, and only the newest run may set isDone. For example, run 1
			// gets id 1, then run 2 starts and gets id 2, so when run 1 ends later it leaves
			// isDone false.
			var id = ++this.loadId;
			for (var routine = this.partsloader.LoadAsync(this.transform, onSucceed, onFailed); routine.MoveNext();)
			{
				yield return null;
			}
			if (id == this.loadId)
			{
				this.isDone = true;
			}
		}
	}
}
