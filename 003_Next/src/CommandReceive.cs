/*
 * Turns town commands, hashtables keyed by "Cmd", into changes on the character viewer and the
 * stored town mode, through one scene instance held in a static. Callers reach it only through
 * static methods: ReceiveCommand parks a table in a queue that Update drains, while Command and
 * ChangeTownMode run it on the spot. Chat lines and chat log toggles are not commands; they pass
 * straight to static events for listeners. Every command entry does nothing while no instance is
 * awake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Runs the commands of the town scene, each a Hashtable whose "Cmd" names it: TownCharAdd,
	/// TownCharUpdate and TownCharDel for the characters of the viewer, TownMode for the mode of the
	/// town. Command runs one at once; ReceiveCommand queues one for the next frame.
	/// </summary>
	public class CommandReceive : MonoBehaviour
	{
		public static CommandReceive Instance { get; private set; }

		/// <summary>A one-line chat shown over a character: user id, name, message and kind.</summary>
		public static event Action<long, string, string, int> HitokotoChatEvent;

		/// <summary>The chat log of a room opened (true) or closed.</summary>
		public static event Action<string, bool> MessageEnableEvent;

		[SerializeField]
		private TownCharacterViewer viewer;

		/// <summary>
		/// Filled by ReceiveCommand and emptied by Update, so queued commands run in the order they
		/// arrived.
		/// </summary>
		private readonly Queue<Hashtable> received = new Queue<Hashtable>();

		private void Awake()
		{
			Instance = this;
		}

		private void OnDestroy()
		{
			// Cleared only if it still points here, so a newer instance that took over in its own
			// Awake is not wiped when an older one is destroyed.
			if (Instance == this)
			{
				Instance = null;
			}
		}

		private void Update()
		{
			// Drains the whole queue each frame, so all commands queued since the last frame run
			// together.
			while (received.Count > 0)
			{
				Command(received.Dequeue());
			}
		}

		public static void ReceiveCommand(Hashtable command)
		{
			// Without an instance the command is dropped, not held until one exists.
			if (Instance != null)
			{
				Instance.received.Enqueue(command);
			}
		}

		public static void Command(Hashtable command)
		{
			if (Instance != null)
			{
				Instance.run(command);
			}
		}

		public static void ChangeTownMode(LocalData.UserData.TownType mode)
		{
			Hashtable command = new Hashtable();
			command.Add("Cmd", "TownMode");
			command.Add("Mode", (int)mode);
			Command(command);
		}

		public static void HitokotoChatMessage(long userId, string name, string message, int kind)
		{
			if (HitokotoChatEvent != null)
			{
				HitokotoChatEvent(userId, name, message, kind);
			}
		}

		public static void MessageEnable(string roomName, bool enable)
		{
			if (MessageEnableEvent != null)
			{
				MessageEnableEvent(roomName, enable);
			}
		}

		private void run(Hashtable command)
		{
			// A viewer not set in the scene is searched for again on each run until one is found.
			if (viewer == null)
			{
				viewer = FindObjectOfType<TownCharacterViewer>();
			}
			// A missing or unknown "Cmd" matches no case and changes nothing.
			switch ((string)command["Cmd"])
			{
				case "TownCharAdd":
					{
						var data = new TownCharacterData
						{
							UserId = Convert.ToInt64(command["UserId"]),
							Type = Convert.ToByte(command["Type"]),
							Name = Convert.ToString(command["Name"]),
							Level = Convert.ToInt64(command["Level"]),
							Rank = Convert.ToString(command["Rank"]),
							Sex = Convert.ToInt32(command["Sex"]),
							AiValue = Convert.ToString(command["AiValue"]),
							CustomCharInfo = command["Character.Information"] as Character.Information,
						};
						// UniqId is built from the character type and user id, and is the key that
						// TownCharUpdate and TownCharDel use to find this character.
						data.UniqId = TownUtility.GetUniqId((TownUtility.TownCharacterType)data.Type, data.UserId);
						// The spawn position is also stored as the target position, so target and
						// place agree from the start.
						var position = new Vector3(Convert.ToSingle(command["PositionX"]), Convert.ToSingle(command["PositionY"]), Convert.ToSingle(command["PositionZ"]));
						data.TargetPositionX = position.x;
						data.TargetPositionY = position.y;
						data.TargetPositionZ = position.z;
						if (viewer != null)
						{
							viewer.AddCharacter(data, position).StartAi(Convert.ToString(command["AiCmd"]));
						}
						break;
					}
				case "TownCharUpdate":
					{
						// A null viewer or an unknown UniqId ends the update with no change.
						var data = viewer == null ? null : viewer.GetData(Convert.ToString(command["UniqId"]));
						if (data == null)
						{
							break;
						}
						// Only keys present in the table are written and the others keep their
						// earlier values, so an update can carry just the fields that changed.
						if (command.ContainsKey("AiValue")) data.AiValue = Convert.ToString(command["AiValue"]);
						if (command.ContainsKey("Motion")) data.Motion = Convert.ToInt32(command["Motion"]);
						if (command.ContainsKey("TargetPositionX")) data.TargetPositionX = Convert.ToSingle(command["TargetPositionX"]);
						if (command.ContainsKey("TargetPositionY")) data.TargetPositionY = Convert.ToSingle(command["TargetPositionY"]);
						if (command.ContainsKey("TargetPositionZ")) data.TargetPositionZ = Convert.ToSingle(command["TargetPositionZ"]);
						if (command.ContainsKey("MoveSpeed")) data.MoveSpeed = Convert.ToSingle(command["MoveSpeed"]);
						if (command.ContainsKey("AiCmd"))
						{
							// AiCmd restarts the AI on the TownCharacterControl of the character's
							// transform.
							viewer.FindCharacterTransform(data.UniqId).GetComponent<TownCharacterControl>().StartAi(Convert.ToString(command["AiCmd"]));
						}
						break;
					}
				case "TownCharDel":
					if (viewer != null)
					{
						viewer.RemoveCharacter(Convert.ToString(command["UniqId"]));
					}
					break;
				case "TownMode":
					// Mode is the int that ChangeTownMode stored, cast back to TownType.
					LocalData.data.TownMode = (LocalData.UserData.TownType)Convert.ToInt32(command["Mode"]);
					break;
			}
		}
	}
}
