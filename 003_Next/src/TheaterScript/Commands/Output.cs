using System;
using Jint;
using Next.TheaterScript.Engine;
using Next.TheaterScript.Events;

namespace Next.TheaterScript.Commands
{
	/// <summary>
	/// A line of text the script shows: the script function registered by Register queues one
	/// per call. Running it hands the text to show; it is done when isDone says so (the reader
	/// has read it).
	/// </summary>
	public sealed class Output : ICommand, ILoggable
	{
		private readonly string text;
		private readonly Func<bool> isDone;
		private readonly Action<string> show;

		private Output(string text, Func<bool> isDone, Action<string> show)
		{
			this.text = text;
			this.isDone = isDone;
			this.show = show;
		}

		public bool IsDone
		{
			get { return isDone(); }
		}

		public static void Register(JintEngine engine, CommandQueue queue, string name, Func<bool> isDone, Action<string> show)
		{
			engine.SetFunction(name, new Action<string>(text => queue.Enqueue(new Output(text, isDone, show))));
		}

		public void Execute()
		{
			show(text);
		}

		public void Log(ILogHandler handler)
		{
			handler.OnLog(text);
		}
	}
}
