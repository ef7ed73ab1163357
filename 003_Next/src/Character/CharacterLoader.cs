using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Next.Character
{
	/// <summary>
	/// Runs one character build on this object; OnDestroy disposes the generator it holds.
	/// </summary>
	public class CharacterLoader : MonoBehaviour
	{
		private Information information = null;

		private Generator generator = null;

		private bool isDone;

		public Information CharacterInformation { get { return this.information; } }

		public Generator Generator { get { return this.generator; } }

		public bool IsDone { get { return this.isDone; } }

		/// <summary>
		/// Throws if read before any load has started, since generator is still null.
		/// </summary>
		public bool IsCancelled { get { return this.generator.IsCancelled; } }

		private void OnDestroy()
		{
			if (this.generator != null)
			{
				this.generator.Dispose();
			}
		}

		public void LoadAsync(Information info, UnityAction<GameObject> onSucceed = null)
		{
			this.information = info;
			this.StartCoroutine(this.LoadAsyncRoutine(onSucceed));
		}

		private IEnumerator LoadAsyncRoutine(UnityAction<GameObject> onSucceed)
		{
			if (this.generator == null)
			{
				this.generator = new Generator(this.CharacterInformation);
			}
			else
			{
				this.generator.Information = this.CharacterInformation;
			}
			this.isDone = false;
			// The generator's routine is stepped by hand, one step per frame, so a nested yield
			// value is never handed to Unity; isDone turns true only after the routine ends.
			for (var routine = this.generator.GenerateAsync(this.transform, onSucceed); routine.MoveNext();)
			{
				yield return null;
			}
			this.isDone = true;
		}

		public void InstantiateAsync(GameObject generatedObject, Information info, UnityAction<GameObject> onSucceed = null)
		{
			this.information = info;
			this.StartCoroutine(this.InstantiateAsyncRoutine(generatedObject, onSucceed));
		}

		private IEnumerator InstantiateAsyncRoutine(GameObject generatedObject, UnityAction<GameObject> onSucceed)
		{
			// A new Generator is always made here, replacing any earlier one without disposing it,
			// unlike LoadAsyncRoutine which reuses it.
			this.generator = new Generator(this.CharacterInformation);
			this.isDone = false;
			for (var routine = this.generator.InstantiateAsync(generatedObject, this.transform, onSucceed); routine.MoveNext();)
			{
				yield return null;
			}
			this.isDone = true;
		}
	}
}
