using System;
using Jint;
using Next.TheaterScript.Engine;

namespace Next.TheaterScript.Commands
{
	/// <summary>
	/// The point where a script hands control back to the game. The script function Yield()
	/// queues this command; when it runs, IsYielded turns true and the script waits there until
	/// the game calls Return. One Yield serves every Yield() of its script.
	/// </summary>
	public sealed class Yield : ICommand
	{
		private readonly Action onYielded;
		private readonly Action onReturned;
		private readonly Func<bool> isDone;

		private Yield(Action onYielded, Action onReturned, Func<bool> isDone)
		{
			this.onYielded = onYielded;
			this.onReturned = onReturned;
			this.isDone = isDone;
		}

		/// <summary>True from reaching a Yield() of the script until Return.</summary>
		public bool IsYielded { get; private set; }

		public bool IsDone
		{
			get { return isDone != null ? isDone() : !IsYielded; }
		}

		/// <summary>
		/// Registers the script function Yield() on the engine, queueing on queue. onYielded runs
		/// when the script reaches a Yield(), onReturned when Return lets it go on.
		/// </summary>
		public static Yield Create(JintEngine engine, CommandQueue queue, Action onYielded, Action onReturned)
		{
			var yielder = new Yield(onYielded, onReturned, null);
			engine.SetFunction("Yield", new Action(() => queue.Enqueue(yielder)));
			return yielder;
		}

		/// <summary>The Yield() of a theater's script.</summary>
		public static Yield Create(Theater theater)
		{
			return Create(theater.ScriptEngine, theater.Commands, null, null);
		}

		/// <summary>
		/// A step built from a trigger and its parameter: an Action&lt;string&gt; first runs with
		/// the second as its parameter and is done at once; a Func&lt;bool&gt; first is the check
		/// the step waits on.
		/// </summary>
		public static Yield Create(object[] arguments)
		{
			var trigger = arguments.Length > 0 ? arguments[0] as Action<string> : null;
			var check = arguments.Length > 0 ? arguments[0] as Func<bool> : null;
			var parameter = arguments.Length > 1 ? arguments[1] as string : null;
			return new Yield(trigger == null ? null : () => trigger(parameter), null, check ?? (() => true));
		}

		public void Execute()
		{
			IsYielded = true;
			if (onYielded != null)
			{
				onYielded();
			}
		}

		/// <summary>Lets the script go on past the Yield() it waits at.</summary>
		public void Return()
		{
			if (!IsYielded)
			{
				return;
			}
			IsYielded = false;
			if (onReturned != null)
			{
				onReturned();
			}
		}
	}
}
