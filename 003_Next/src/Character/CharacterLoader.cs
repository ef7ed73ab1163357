/*
 * Builds a character model under this object's transform through a Generator, either fresh or by
 * copying a given model, and reports completion through isDone. The public load methods store the
 * Information and start coroutines that step a Generator routine. LoadFromPoolOrDownload wraps the
 * wait in a Promise. LoadWithDummyObject chains a controller fetch, a placeholder model and that
 * Promise into an ILoadingContinuation.
 */
using System;
using System.Collections;
using Bellero;
using UnityEngine;
using UnityEngine.Events;

namespace Next.Character
{
	public class CharacterLoader : MonoBehaviour
	{
		private Information information = null;

		private Generator generator = null;

		/// <summary>
		/// Each load or copy coroutine sets this to false when it starts and to true once the
		/// generator routine ends, with or without a model; WaitForCharacterRoutine polls it.
		/// </summary>
		private bool isDone;

		public Information CharacterInformation { get { return this.information; } }

		public Generator Generator { get { return this.generator; } }

		public bool IsDone { get { return this.isDone; } }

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
			// Unity runs the coroutine up to its first yield immediately, so isDone is already
			// false when this returns unless the generator routine finishes in its first step.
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
			// The generator routine is advanced by hand, one MoveNext per frame, so anything it
			// yields is discarded rather than waited on.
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
			// Unlike LoadAsyncRoutine, this always builds a new Generator and replaces the field.
			this.generator = new Generator(this.CharacterInformation);
			this.isDone = false;
			for (var routine = this.generator.InstantiateAsync(generatedObject, this.transform, onSucceed); routine.MoveNext();)
			{
				yield return null;
			}
			this.isDone = true;
		}

		/// <summary>
		/// A pooled model with the same parts is copied when info asks for pooling; else the model
		/// is built, and put in the pool when info asks for it. Rejected with the build's error, or
		/// with AssetRequestCanceledException when the build was cancelled.
		/// </summary>
		public Promise<GameObject> LoadFromPoolOrDownload(Information info)
		{
			var pooled = info.IsPooling ? PooledObjectInstantiator.Find(info) : null;
			if (pooled != null)
			{
				this.InstantiateAsync(pooled, info);
			}
			else
			{
				this.LoadAsync(info, character =>
				{
					if (info.IsPooling)
					{
						PooledObjectInstantiator.Add(info, character);
					}
				});
			}
			// The load above has already started, so the coroutine waiting on isDone sees the
			// reset value.
			return new Promise<GameObject>((resolve, reject) => this.StartCoroutine(this.WaitForCharacterRoutine(resolve, reject)));
		}

		private IEnumerator WaitForCharacterRoutine(Action<GameObject> resolve, Action<Exception> reject)
		{
			while (!this.isDone)
			{
				yield return null;
			}
			if (this.generator.GeneratedCharacter != null)
			{
				resolve(this.generator.GeneratedCharacter);
			}
			else
			{
				// A finished run with neither a model nor an error counts as cancelled.
				reject(this.generator.Error ?? new AssetRequestCanceledException());
			}
		}

		/// <summary>
		/// Shows the base type's dummy model with the fetched controller while the model loads,
		/// then fades the model in and the dummy out; the continuation hears each step.
		/// </summary>
		public void LoadWithDummyObject(Information info, Promise<RuntimeAnimatorController> fetchController, ILoadingContinuation continuation = null)
		{
			continuation = continuation ?? new LoadingContinuation();
			fetchController
				.Then(controller => LoadingCharacter.PreloadRequest(this, info, controller))
				.Then(dummy =>
				{
					continuation.OnLoading(dummy);
					return this.LoadFromPoolOrDownload(info).Then(character => LoadingCharacter.PostloadRequest(this, character, dummy));
				})
				.Then(character =>
				{
					continuation.OnSucceeded(character);
					continuation.OnDone();
				}, exception =>
				{
					// Cancellation goes to OnCancelled, including the default exception from
					// WaitForCharacterRoutine, and any other rejection in the chain goes to
					// OnFailed; OnDone follows either.
					if (exception is AssetRequestCanceledException)
					{
						continuation.OnCancelled();
					}
					else
					{
						continuation.OnFailed(exception);
					}
					continuation.OnDone();
				});
		}
	}
}
