using System;
using System.Collections.Generic;
using Next.TheaterScript.Commands;

namespace Next.TheaterScript.Engine
{
	/// <summary>
	/// The commands a script has given, in order. The head is the command that runs now; it leaves
	/// the queue once it is done.
	/// </summary>
	public class CommandQueue
	{
		private readonly Queue<ICommand> commands;

		public CommandQueue(params ICommand[] commands)
		{
			this.commands = new Queue<ICommand>(commands);
		}

		/// <summary>True while commands are left to run.</summary>
		public bool IsRunning
		{
			get { return commands.Count > 0; }
		}

		public void Enqueue(ICommand command)
		{
			commands.Enqueue(command);
		}

		/// <summary>The head, or null when the queue is empty.</summary>
		public ICommand Peek()
		{
			return commands.Count > 0 ? commands.Peek() : null;
		}

		public ICommand Dequeue()
		{
			return commands.Dequeue();
		}

		/// <summary>Hands every queued command to action in order, emptying the queue.</summary>
		public void Exe(Action<ICommand> action)
		{
			while (commands.Count > 0)
			{
				action(commands.Dequeue());
			}
		}
	}
}
