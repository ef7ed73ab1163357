using System;
using System.Collections;

namespace Next
{
	/// <summary>A pop-up notice: its id and the path of its banner image on the server.</summary>
	public class PopUpNotice
	{
		public long Id { get; set; }

		public string BannerPath { get; set; }
	}

	public static class FuncExtensions
	{
		/// <summary>
		/// Watches the condition once a frame and runs onTrue once when it holds; disposing stops
		/// watching.
		/// </summary>
		public static IDisposable connect(this Func<bool> condition, Action onTrue)
		{
			IEnumerator watch = Watch(condition, onTrue);
			Utils.CoroutinesProcessor.Add(watch);
			return Bellero.Kuzuryu.Disposables.Disposable.Create(() => Utils.CoroutinesProcessor.Remove(watch));
		}

		private static IEnumerator Watch(Func<bool> condition, Action onTrue)
		{
			while (!condition())
			{
				yield return null;
			}
			onTrue();
		}
	}
}

namespace Sephiroth.Feature.Transaction
{
	/// <summary>Runs the requests the screens send by hand.</summary>
	public class Scheduler
	{
		public static readonly Scheduler Instance = new Scheduler();

		public void RequestManual(Action send)
		{
			send();
		}
	}
}
