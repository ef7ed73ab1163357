/*
 * Adapts the ILoadingContinuation callbacks to public UnityAction fields. Each interface method
 * forwards its argument to the matching field, and a field left null makes that callback a no-op.
 */
namespace Next.Character
{
	using System;
	using UnityEngine;
	using UnityEngine.Events;


	public sealed class LoadingContinuation : ILoadingContinuation
	{
		public UnityAction<GameObject>	OnSucceeded;
		public UnityAction<GameObject>	OnLoading;
		public UnityAction<Exception>	OnFailed;
		public UnityAction				OnCancelled;
		public UnityAction				OnDone;


		/// <summary>
		/// The interface methods are explicit, so they are reached only through an
		/// ILoadingContinuation reference. On the class itself these names resolve to the fields.
		/// </summary>
		void ILoadingContinuation.OnSucceeded(GameObject result)
		{
			if( OnSucceeded != null ) OnSucceeded( result );
		}

		void ILoadingContinuation.OnLoading(GameObject dummy)
		{
			if( OnLoading != null ) OnLoading( dummy );
		}

		void ILoadingContinuation.OnFailed(Exception exception)
		{
			if( OnFailed != null ) OnFailed( exception );
		}

		void ILoadingContinuation.OnCancelled()
		{
			if( OnCancelled != null ) OnCancelled();
		}

		void ILoadingContinuation.OnDone()
		{
			if( OnDone != null ) OnDone();
		}
	}
}
