using System;
using System.Collections;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Events;

namespace Next.TheaterScript.Engine
{
	public static class CommandQueueUpdater
	{
		/// <summary>
		/// Runs the queue as a coroutine, one command at a time: execute starts the head, and once
		/// the head is done it leaves the queue, done is called with it, and the next command
		/// starts on the next frame. A loggable command logs to logHandler when one is given. Ends
		/// when the queue is empty.
		/// </summary>
		public static IEnumerator Processing(CommandQueue queue, Action<ICommand> execute, Action<ICommand> done, ILogHandler logHandler = null)
		{
			while (queue.IsRunning)
			{
				ICommand command = queue.Peek();
				execute(command);
				var loggable = command as ILoggable;
				if (logHandler != null && loggable != null)
				{
					loggable.Log(logHandler);
				}
				while (!command.IsDone)
				{
					yield return null;
				}
				queue.Dequeue();
				done(command);
				yield return null;
			}
		}
	}
}
