using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Runs the battle's phases, one at a time: ChangePhase finishes the current phase and begins
	/// the phase of the given type. Only the current phase is enabled, so a phase's Update runs
	/// only while it is current. A type the battle has no phase for is still entered (its type is
	/// NowPhaseType), with nothing to begin.
	/// </summary>
	public class PhaseManager : UniqueComponent<PhaseManager>
	{
		/// <summary>Prefab folder of the phases; a missing prefab gives the phase class of its name.</summary>
		private const string PhasePrefabPath = "Battle/Phase/";

		[SerializeField]
		private BattlePhaseProcedure RefPhaseProcedure;

		/// <summary>The phases, indexed by Constant.PhaseType.</summary>
		[SerializeField]
		private List<PhaseBase> RefPhaseList;

		public Constant.PhaseType NowPhaseType { get; private set; }

		public BattlePhaseProcedure PhaseProcedure
		{
			get
			{
				ChildObjects.FindOrCreate(this, ref RefPhaseProcedure, "PhaseProcedure");
				return RefPhaseProcedure;
			}
		}

		protected override void initialize()
		{
			if (RefPhaseList == null)
			{
				// Created by code: each phase stands on a child made from its prefab path.
				RefPhaseList = new List<PhaseBase>();
				foreach (Constant.PhaseType type in Enum.GetValues(typeof(Constant.PhaseType)))
				{
					string name = type.ToString().EndsWith("Phase") ? type.ToString() : type + "Phase";
					RefPhaseList.Add(PrefabFactory.create(PhasePrefabPath + name, name, gameObject).GetComponent<PhaseBase>());
				}
			}
			foreach (var phase in RefPhaseList)
			{
				if (phase != null)
				{
					phase.enabled = false;
				}
			}
		}

		public PhaseBase GetPhase(Constant.PhaseType type)
		{
			int index = (int)type;
			return index < RefPhaseList.Count ? RefPhaseList[index] : null;
		}

		public void ChangePhase(Constant.PhaseType type)
		{
			var now = GetPhase(NowPhaseType);
			if (now != null && now.enabled)
			{
				now.enabled = false;
				now.OnFinish();
			}
			NowPhaseType = type;
			var next = GetPhase(type);
			if (next != null)
			{
				next.enabled = true;
				next.OnBegin();
			}
		}
	}
}
