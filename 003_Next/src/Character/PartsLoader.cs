using System;
using System.Collections;
using Bellero;
using Bellero.Obmelia;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace Next.Character
{
	/// <summary>
	/// Loads one equipment part (PartsInformation) from its asset bundle, places it under the given
	/// parent and sets its colour. A disposed loader cancels its request.
	/// </summary>
	public class PartsLoader : ICancellation, IDisposable
	{
		private bool isDisposed;

		public PartsLoader(PartsInformation information)
		{
			Information = information;
		}

		public PartsInformation Information { get; set; }

		bool ICancellation.IsCancellationRequested { get { return isDisposed; } }

		public void Dispose()
		{
			isDisposed = true;
		}

		public IEnumerator LoadAsync(Transform parent, UnityAction<GameObject> onSucceed, UnityAction onFailed)
		{
			var info = Information;
			var model = PartsInformation.FetchModel(info.GetModelPath(), this);
			while (model.State == PromiseStatus.Pending)
			{
				yield return null;
			}
			model.Then(loaded =>
			{
				var part = Object.Instantiate(loaded, parent);
				part.name = PartsInformation.CategoryNames[(int)info.Category];
				MaterialChangerExtensions.ExecuteActionToMaterials(part, material => material.SetColor("_Color", info.Color));
				if (onSucceed != null) onSucceed(part);
			}, exception =>
			{
				if (onFailed != null && !isDisposed) onFailed();
			});
		}
	}
}
