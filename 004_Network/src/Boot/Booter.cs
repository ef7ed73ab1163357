/*
 * Runs boot-time initializers in order inside one coroutine, then switches on deferred objects.
 * Awake registers this Booter as the single static instance, sets up the global stores, and queues
 * the serialized components that implement IInitializer; other code can enqueue through
 * Methods.TryAdd while the Booter exists. The coroutine dequeues one initializer at a time. It
 * runs the once-only step if InitializedStore has no matching record, then the every-boot step. It
 * finishes by activating LaterActivationObjects and disabling this component.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace Boot
{
	public partial class Booter : MonoBehaviour
	{
		public interface IInitializerForOnlyOnce : Booter.IInitializer
		{
			IEnumerator ProcessingAtOnlyOnce(Booter Booter);
		}

		public interface IInitializerForMoreThanOnce : Booter.IInitializer
		{
			IEnumerator ProcessingAtMoreThanOnce(Booter Booter);
		}

		public static class Methods
		{
			public static bool TryAdd(Booter.IInitializer Initializer)
			{
				// Unity's overloaded comparison also treats a destroyed Booter as null, so TryAdd
				// returns false in that case.
				if(Booter.instance == (UnityEngine.Object)null) {
					return false;
				} else {
					// Add returns the Booter itself, and the cast uses UnityEngine.Object's bool
					// conversion, which is true for a live object.
					return (bool)Booter.instance.Add(Initializer);
				}
			}
		}

		[SerializeField]
		private Component[] InitializionComponents;

		[SerializeField]
		private GameObject[] LaterActivationObjects;

		private static Booter instance;

		private readonly Queue<Booter.IInitializer> processes = new Queue<Booter.IInitializer>();

		public Booter Add(Booter.IInitializer Initializer)
		{
			this.processes.Enqueue(Initializer);
			return this;
		}

		private Booter.IInitializer GetOut()
		{
			if(0 < this.processes.Count) {
				return this.processes.Dequeue();
			}
			return null;
		}

		private IEnumerator InitializeCoroutines()
		{
			while(true) {
				Booter.IInitializer initializer = this.GetOut();
				if(initializer == null) {
					break;
				}

				Booter.IInitializerForOnlyOnce onceprocess = initializer as Booter.IInitializerForOnlyOnce;
				// An initializer that implements both interfaces runs this step first. The record
				// is written only after its coroutine completes, so one that throws is not marked
				// as done.
				if(onceprocess != null && !UniqueComponent<InitializedStore>.Instance.IsInitialized(onceprocess)) {
					IEnumerator process = onceprocess.ProcessingAtOnlyOnce(this);
					using(process as IDisposable) {
						while(process.MoveNext()) {
							yield return process.Current;
						}
					}
					UniqueComponent<InitializedStore>.Instance.AddInitialized(onceprocess);
				}

				Booter.IInitializerForMoreThanOnce multipleprocess = initializer as Booter.IInitializerForMoreThanOnce;
				if(multipleprocess != null) {
					IEnumerator process = multipleprocess.ProcessingAtMoreThanOnce(this);
					using(process as IDisposable) {
						while(process.MoveNext()) {
							yield return process.Current;
						}
					}
				}
			}

			if(this.LaterActivationObjects != null) {
				foreach(GameObject gameObject in this.LaterActivationObjects) {
					gameObject.SetActive(true);
				}
			}

			this.enabled = false;
			yield break;
		}

		private void Awake()
		{
			Booter.instance = this;
			PrefabFactory.createUnique("Boot/GlobalObjectStore", null, true);
			UniqueComponent<GlobalObjectStore>.Instance.LoadAndAdd("Boot/InitializedStore");
			UniqueComponent<GlobalObjectStore>.Instance.LoadAndAdd("Boot/Initializer");
			if(this.InitializionComponents != null) {
				foreach(Component component in this.InitializionComponents) {
					Booter.IInitializer initializer = component as Booter.IInitializer;
					if(initializer != null) {
						this.Add(initializer);
					}
				}
			}
			this.StartCoroutine(this.InitializeCoroutines());
			return;
		}

		private void OnDestroy()
		{
			// Clears the static only if it still points here, so a newer Booter is not unset.
			if(Booter.instance == (UnityEngine.Object)this) {
				Booter.instance = null;
			}
			return;
		}
	}
}
