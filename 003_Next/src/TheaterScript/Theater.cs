using Jint;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using Next.TheaterScript.Events;
using UnityEngine;

namespace Next.TheaterScript
{
	/// <summary>
	/// Plays a story script. Compile runs the script text on the script engine, which queues its
	/// commands: Message("...") shows a line that a tap (OnClick) moves past, and Yield() (once a
	/// Yield was made with Yield.Create(theater)) waits for the game. Run plays the queue, one
	/// command after another over the frames; once it is empty the theater switches its own
	/// GameObject off, which is how its users learn that the story has ended.
	/// </summary>
	public class Theater : MonoBehaviour, IClickHandler
	{
		[SerializeField]
		private UILabel messageLabel;

		private readonly JintEngine scriptEngine = new JintEngine();
		private readonly CommandQueue commands = new CommandQueue();
		private bool isRunning;
		private bool isHeadExecuted;
		private bool isMessageRead = true;

		internal JintEngine ScriptEngine
		{
			get { return scriptEngine; }
		}

		internal CommandQueue Commands
		{
			get { return commands; }
		}

		/// <summary>
		/// The commands of a theater (Message, Yield) load no asset bundles, so there is never a
		/// cache being filled.
		/// </summary>
		public bool IsCaching
		{
			get { return false; }
		}

		private void Awake()
		{
			if (messageLabel == null)
			{
				var label = new GameObject("Message");
				label.transform.SetParent(transform, false);
				messageLabel = label.AddComponent<UILabel>();
			}
		}

		/// <summary>Runs the script, queueing its commands behind those already queued.</summary>
		public void Compile(string script)
		{
			Output.Register(scriptEngine, commands, "Message", () => isMessageRead, text =>
			{
				isMessageRead = false;
				messageLabel.text = text;
			});
			scriptEngine.Run(script);
		}

		public void CreateAssetBundleCache()
		{
		}

		public void Run()
		{
			isRunning = true;
		}

		public ICommand PeekCommand()
		{
			return commands.Peek();
		}

		/// <summary>Drops the head command, run or not.</summary>
		public ICommand DequeueCommand()
		{
			isHeadExecuted = false;
			return commands.Dequeue();
		}

		/// <summary>A tap: the line shown has been read.</summary>
		public void OnClick()
		{
			isMessageRead = true;
		}

		private void Update()
		{
			if (!isRunning)
			{
				return;
			}
			ICommand command = commands.Peek();
			if (command == null)
			{
				isRunning = false;
				gameObject.SetActive(false);
				return;
			}
			if (!isHeadExecuted)
			{
				isHeadExecuted = true;
				command.Execute();
			}
			if (command.IsDone)
			{
				DequeueCommand();
			}
		}
	}
}
