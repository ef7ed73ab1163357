/*
 * Callback contract for a loading step, covering the result object, a dummy while loading, an
 * exception, cancellation and completion.
 */
using System;
using UnityEngine;

namespace Next.Character
{
	/// <summary>
	/// AvatarLoaderに継続する処理を渡すためのインターフェース
	/// </summary>
	public interface ILoadingContinuation
	{
		void OnSucceeded(GameObject result);
		void OnLoading(GameObject dummy);
		void OnFailed(Exception exception);
		void OnCancelled();
		void OnDone();
	}
}
