/*
 * Keeps a list of listeners on a Unity component and runs callbacks for every listener.
 * CallbackMessage runs its first delegate at once on the calling thread and queues the second one.
 * Update then drains that queue, so queued delegates run on Unity's main thread whatever thread
 * queued them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RealtimeCommunication;
using UnityEngine;

namespace RealtimeCommunication
{
	public abstract class ListenerRegister <TListenerType> : MonoBehaviour where TListenerType:class
	{
		protected delegate void ListenerCallback(TListenerType Listener);

		/// <summary>
		/// Registration order is kept. Adding the same listener twice makes it receive each
		/// callback twice, and Remove drops only the first occurrence.
		/// </summary>
		private readonly LinkedList<TListenerType> callbackTargets = new LinkedList<TListenerType>();

		private readonly Queue<ListenerCallback> callbackAtUpdateTimingQueue = new Queue<ListenerCallback>();

		protected ListenerRegister()
		{
		}

		private void Update()
		{
			CallbackMessageAtUpdateTiming();
		}
		public void AddCallbackTarget(TListenerType Listener)
		{
			lock ( callbackTargets )
			{
				callbackTargets.AddLast(Listener);
			}
		}
		public void RemoveCallbackTarget(TListenerType Listener)
		{
			lock ( callbackTargets )
			{
				callbackTargets.Remove(Listener);
			}
		}

		protected void CallbackMessage(ListenerCallback callback, ListenerCallback callbackOfListener)
		{
			if ( callback != null )
			{
				CallbackMessage(callback);
			}
			if ( callbackOfListener != null )
			{
				lock ( callbackAtUpdateTimingQueue )
				{
					callbackAtUpdateTimingQueue.Enqueue(callbackOfListener);
				}
			}
		}
		private void CallbackMessage(ListenerCallback ListenerCallback)
		{
			List<TListenerType> copied;
			lock ( callbackTargets )
			{
				// The copy is taken under the lock, so listeners can add or remove targets inside
				// a callback without breaking this loop. An exception from one listener is
				// swallowed so the rest still run.
				copied = new List<TListenerType>( callbackTargets );
			}

			foreach ( var listener in copied )
			{
				try
				{
					ListenerCallback(listener);
				}
				catch ( Exception )
				{
				}
			}
		}
		private void CallbackMessageAtUpdateTiming()
		{
			// Each callback is dequeued under the lock but run outside it, so callbacks queued
			// while draining are still delivered in this same Update.
			while ( true )
			{
				ListenerCallback listenerCallback = null;

				lock ( callbackAtUpdateTimingQueue )
				{
					if ( callbackAtUpdateTimingQueue.Count <= 0 )
					{
						break;
					}
					listenerCallback = callbackAtUpdateTimingQueue.Dequeue();
				}

				CallbackMessage(listenerCallback);
			}
		}
	}
}
