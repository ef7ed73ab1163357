using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// Calls the assistant into the battle and sends it away: Entry places the unit for LeaveTime
	/// seconds; when that runs out (or Leave is called, e.g. at the end of a wave) it leaves and
	/// CoolTime counts down before it can be called again. The listeners hear of both.
	/// </summary>
	public class BattleAssistantEntry
	{
		public interface IEventListener
		{
			void OnEntryAssistant();

			void OnLeaveAssistant();
		}

		private readonly List<IEventListener> listeners = new List<IEventListener>();
		private bool isPlaced;

		public PlayerCtrl Unit { get; set; }

		/// <summary>Seconds before the assistant can be called again.</summary>
		public float CoolTime { get; set; }

		/// <summary>Seconds left until the placed assistant leaves; 0 while it is not placed.</summary>
		public float LeaveTime { get; private set; }

		/// <summary>The cool time the unit's skill cost gives (AssistantCharacterEvent.GetCoolTime).</summary>
		public float CoolTimeMax
		{
			get { return Unit != null ? AssistantCharacterEvent.GetCoolTime(Unit) : 0f; }
		}

		public void AddListener(IEventListener listener)
		{
			if (!listeners.Contains(listener))
			{
				listeners.Add(listener);
			}
		}

		public void Entry()
		{
			if (Unit == null || isPlaced || CoolTime > 0f)
			{
				return;
			}
			isPlaced = true;
			LeaveTime = BattleUtility.Instance.BattleRules.Assist.LeaveTimeMax;
			Unit.gameObject.SetActive(true);
			AssistantCharacterEvent.OnEntryInitialize(Unit);
			listeners.ForEach(listener => listener.OnEntryAssistant());
		}

		public void PlayEnrtyVoice()
		{
			if (Unit != null)
			{
				CharacterVoice.CharacterVoicePlayer.PlayVoice(Unit, Constant.CharacterVoice.Timing.BattleAssistEntry);
			}
		}

		public void Leave()
		{
			if (!isPlaced)
			{
				return;
			}
			isPlaced = false;
			LeaveTime = 0f;
			var autoBattle = BattleOptionSetting.Instance.AutoBattle;
			autoBattle.AutoBattleUnits.Remove(Unit);
			autoBattle.NextAttackUnits.Remove(Unit);
			Unit.gameObject.SetActive(false);
			CoolTime = AssistantCharacterEvent.IsEnableActiveGaugeRecoverCost ? CoolTimeMax : BattleUtility.Instance.BattleRules.Assist.CoolTimeMax;
			listeners.ForEach(listener => listener.OnLeaveAssistant());
		}

		/// <summary>Moves the stay and the cool time on by deltaTime seconds.</summary>
		public void Update(float deltaTime)
		{
			if (isPlaced)
			{
				LeaveTime -= deltaTime;
				if (LeaveTime <= 0f)
				{
					Leave();
				}
			}
			else if (CoolTime > 0f)
			{
				CoolTime = System.Math.Max(0f, CoolTime - deltaTime);
			}
		}
	}
}
