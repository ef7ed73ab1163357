using System;
using System.Collections.Generic;
using Model.Master;
using Network;
using UnityEngine;
using Orders = Network.RequestHelper.Orders;

namespace Next.Gasha.Data
{
	/// <summary>
	/// The master rows the gasha screens look up (gashas, discharge groups, forms, equipment, their
	/// options, skills), loaded once when it wakes; Wait runs a callback once they are there.
	/// </summary>
	public class Masters : MonoBehaviour
	{
		public static Masters Instance;

		public readonly Dictionary<long, ParsedGasha> Gasha = new Dictionary<long, ParsedGasha>();
		public readonly Dictionary<long, ParsedGashaDischargeGroup> GashaDischargeGroups = new Dictionary<long, ParsedGashaDischargeGroup>();
		public readonly Dictionary<long, ParsedCharacterForm> CharacterForms = new Dictionary<long, ParsedCharacterForm>();
		public readonly Dictionary<long, ParsedEquipment> Equipments = new Dictionary<long, ParsedEquipment>();
		public readonly Dictionary<long, ParsedEquipmentOption> EquipmentOptions = new Dictionary<long, ParsedEquipmentOption>();
		public readonly Dictionary<long, ParsedSkill> Skills = new Dictionary<long, ParsedSkill>();
		private readonly List<ParsedCharacterSkill> characterSkills = new List<ParsedCharacterSkill>();

		private readonly Queue<Action> queue = new Queue<Action>();

		public bool IsLoaded { get; private set; }

		private void Awake()
		{
			Instance = this;
			RequestHelper.LoadMaster(new Orders.IOrder[]
			{
				new Orders.Gasha(items => items.ForEach(v => Gasha[v.Id] = v)),
				new Orders.GashaDischargeGroup(items => items.ForEach(v => GashaDischargeGroups[v.Id] = v)),
				new Orders.CharacterForm(items => items.ForEach(v => CharacterForms[v.Id] = v)),
				new Orders.Equipment(items => items.ForEach(v => Equipments[v.Id] = v)),
				new Orders.EquipmentOption(items => items.ForEach(v => EquipmentOptions[v.Id] = v)),
				new Orders.CharacterSkill(items => characterSkills.AddRange(items)),
				new Orders.Skill(items => items.ForEach(v => Skills[v.Id] = v)),
			}, () =>
			{
				IsLoaded = true;
				while (queue.Count > 0)
				{
					queue.Dequeue()();
				}
			});
		}

		private void OnDestroy()
		{
			if (Instance == this)
			{
				Instance = null;
			}
		}

		/// <summary>Runs OnWaited at once when loaded, else once loading ends.</summary>
		public void Wait(Action OnWaited)
		{
			if (IsLoaded)
			{
				OnWaited();
			}
			else
			{
				queue.Enqueue(OnWaited);
			}
		}

		/// <summary>The skills of a form: those of the form itself and those of its character.</summary>
		public List<ParsedCharacterSkill> GetCharacterSkillList(long characterFormId, long characterId)
		{
			return characterSkills.FindAll(x => x.CharacterFormId == characterFormId || x.CharacterId == characterId);
		}
	}
}
