using System;
using System.Collections.Generic;

namespace Utils
{
	/// <summary>
	/// Gathers what must be released together: Dispose disposes every object and runs every
	/// action added, latest first, and leaves the collector empty.
	/// </summary>
	public sealed class DisposableCollector : IDisposable
	{
		private readonly List<object> items = new List<object>();

		public void Add(IDisposable disposable)
		{
			items.Add(disposable);
		}

		public void Add(Action dispose)
		{
			items.Add(dispose);
		}

		/// <summary>Takes the object out, disposes it and sets the reference to null.</summary>
		public void RemoveWithDisposeAndNullize<T>(ref T disposable) where T : class, IDisposable
		{
			if (disposable == null)
			{
				return;
			}
			items.Remove(disposable);
			disposable.Dispose();
			disposable = null;
		}

		public void Dispose()
		{
			for (int i = items.Count - 1; i >= 0; i--)
			{
				var item = items[i];
				items.RemoveAt(i);
				var action = item as Action;
				if (action != null)
				{
					action();
				}
				else
				{
					((IDisposable)item).Dispose();
				}
			}
		}
	}
}
