using System;
using System.Collections.Generic;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// What the phases do around the battle as a whole: the slow motion after a kill, the end of
	/// the battle (leaving for home), the end of the realtime connection of a co-op battle and the
	/// flags the co-op and arena battles set (time over, someone has won).
	/// </summary>
	public class BattlePhaseProcedure : MonoBehaviour
	{
		/// <summary>Scene the player returns to once the battle has ended.</summary>
		private const string BattleEndScene = "Home";

		/// <summary>Takes the friends' yells during the battle until disabled.</summary>
		public class Yell
		{
			public bool IsEnable { get; private set; } = true;

			public void Disable()
			{
				IsEnable = false;
			}
		}

		private readonly Yell yellReceiver = new Yell();
		private readonly List<Action> onEndRealTimeConnection = new List<Action>();

		public Yell YellReceiver
		{
			get { return yellReceiver; }
		}

		/// <summary>Set by a battle with a time limit once the limit has passed.</summary>
		public bool IsTimeOver { get; set; }

		/// <summary>Set in a co-op battle once any member has reported the win.</summary>
		public bool IsAnyoneBattleWin { get; set; }

		/// <summary>Slows the whole battle down (or brings it back with DefaultBattlePlayTimeScale).</summary>
		public void SetSlowPlayTimeScale(float timeScale)
		{
			Time.timeScale = timeScale;
		}

		/// <summary>Leaves the battle scene.</summary>
		public void OnBattleEnd()
		{
			Time.timeScale = Constant.DefaultBattlePlayTimeScale;
			Navigator.Relocate(BattleEndScene);
		}

		/// <summary>Registers what to do when the realtime connection of the battle ends.</summary>
		public void AddOnEndRealTimeConnectionEvent(Action onEnd)
		{
			onEndRealTimeConnection.Add(onEnd);
		}

		/// <summary>Ends the realtime connection of the battle: each registered handler runs once.</summary>
		public void EndRealTimeConnection()
		{
			var handlers = new List<Action>(onEndRealTimeConnection);
			onEndRealTimeConnection.Clear();
			foreach (var handler in handlers)
			{
				handler();
			}
		}

		/// <summary>The server is under maintenance in a co-op battle: the battle is left at once.</summary>
		public void OnMultiBattleMaintenance()
		{
			EndRealTimeConnection();
			OnBattleEnd();
		}
	}
}
