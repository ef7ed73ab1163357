using System;
using Jint;
using Next.TheaterScript.Commands;

namespace Next.TheaterScript.Engine
{
	public static class ScriptEngineExtensions
	{
		/// <summary>
		/// Makes the script function named after the factory's class (Yield for Yield.Create)
		/// build a command from the arguments the script passes; Run then hands back the commands
		/// the script built, in order.
		/// </summary>
		public static CommandFactory RegisterFactory(this JintEngine engine, Func<object[], ICommand> factory)
		{
			return new CommandFactory(engine, factory);
		}

		public sealed class CommandFactory
		{
			private readonly JintEngine engine;
			private readonly Func<object[], ICommand> factory;
			private CommandQueue built;

			internal CommandFactory(JintEngine engine, Func<object[], ICommand> factory)
			{
				this.engine = engine;
				this.factory = factory;
				engine.SetFunction(factory.Method.DeclaringType.Name, new Func<object[], ICommand>(Build));
			}

			public CommandQueue Run(string script)
			{
				built = new CommandQueue();
				engine.Run(script);
				return built;
			}

			private ICommand Build(params object[] arguments)
			{
				ICommand command = factory(arguments);
				built.Enqueue(command);
				return command;
			}
		}
	}
}
