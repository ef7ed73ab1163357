/*
 * Run activates the object and starts Running, wrapped so that when it ends, navigating is cleared
 * and the component and object are deactivated; IsRunning reports that span.
 */
using Model;
using Model.Master;
using Next.Tutorial;
using System;
using System.Collections;
using UnityEngine;

namespace Next
{
	public abstract class NavigateToUnlockedFeature : Tutor
	{
		IEnumerator navigating;

		public bool IsRunning
		{
			get { return navigating != null; }
		}

		public abstract Constant.OptionalTutorial.Topic Feature { get; }

		protected abstract IEnumerator Running();

		static IEnumerator OnEnumerated(IEnumerator routine, Action onEnumerated)
		{
			try
			{
				// Unity runs the yielded enumerator as a nested coroutine; the finally fires once
				// it completes.
				yield return routine;
			}
			finally
			{
				onEnumerated();
			}
		}

		public void Run()
		{
			gameObject.SetActive(true);
			enabled = true;
			var bridge = OnEnumerated(Running(), () =>
			{
				this.navigating = null;
				enabled = false;
				gameObject.SetActive(false);
			});
			this.navigating = bridge;
			StartCoroutine(bridge);
		}
	}
}
