/*
 * Computes a party's combined HP, attack and defense from the user's owned forms and equipment
 * plus reference lists fetched by id, and checks those totals against a room's requirements. Each
 * fetching entry point first walks the party slots. It resolves each owned form and its five
 * equipment slots to reference ids, then requests reference data in two stages: forms and
 * equipment first, then the characters and options they point to. Both fetching entry points end
 * in the five-argument GetTotalPower, which gets the numbers from UIQuestDetail; the callback
 * overload does this for every party once all four lists have loaded.
 */
using Model.Master;
using GlobalManager = gv;
using Network;
using CharacterForm = Model.User.CharacterForm;
using Equipment = Model.User.Equipment;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace Next.Quest.Data
{
	/// <summary>
	/// Holds one party's totals and the reference lists they were computed from; every property
	/// setter is private, so values are filled only by the static GetTotalPower overloads.
	/// </summary>
	public class PartyTotalPower
	{
		public PartyTotalPower() { }
		public Model.User.Party Party { get; private set; }
		public long Hp { get; private set; }
		public int TotalAttack { get; private set; }
		public int TotalDefense { get; private set; }

		/// <summary>
		/// The reference lists given to or loaded for the computation; any of them may still be
		/// null when the single-party overload returns before its requests complete.
		/// </summary>
		public List<ParsedCharacter>     masterPartyCharacter {get; private set;}
		public List<ParsedCharacterForm> masterPartyCharacterForm {get; private set;}
		public List<ParsedEquipment>     masterPartyEquipment {get; private set;}
		public List<ParsedEquipmentOption> masterPartyEquipmentOption {get; private set;}

		/// <summary>
		/// Gathers the form ids and equipment ids for one party, then requests the matching
		/// reference data. The totals do not wait for it; lists that load after the return are
		/// put into the returned result when they arrive.
		/// </summary>
		public static PartyTotalPower GetTotalPower(Model.User.Party party)
		{
			List<ParsedCharacter>     masterPartyCharacter = null;
			List<ParsedCharacterForm> masterPartyCharacterForm = null;
			List<ParsedEquipment>     masterPartyEquipment = null;
			List<ParsedEquipmentOption> masterPartyEquipmentOption = null;
			// Form ids go into a list, so a form used in two slots is sent twice; equipment ids go
			// into a set, so a shared item is requested once.
			List<long>	CharaFormIdList;
			HashSet<long>	EquipmentIdList;
			PartyTotalPower partyTotalPower = null;

			CharaFormIdList = new List<long>();
			EquipmentIdList = new HashSet<long>();
			foreach (var xEquipPointer in party.CharacterList)
			{
				// Slots holding a non-positive form id are skipped and add nothing to the
				// requests.
				if (xEquipPointer.userCharacterFormId <= 0) { continue; }
				CharacterForm characterForm = UniqueComponent<GlobalManager>.Instance.UserData.CharacterFormList.Find(x => (x.Id == xEquipPointer.userCharacterFormId));
				CharaFormIdList.Add(characterForm.CharacterFormId);

				Equipment equipment = null;
				// Each of the five slot ids is matched against the owned equipment's Id, and a
				// slot with no match adds nothing; the reference EquipmentId, not the owned Id, is
				// what gets requested.
				equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.WeaponId));
				if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
				equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.TopArmorId));
				if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
				equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.BottomArmorId));
				if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
				equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.HeadArmorId));
				if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
				equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.BackArmorId));
				if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
			}

			RequestHelper.GetParsedCharacterFormListVer2(
				new RequestHelper.Listeners.CharacterForm( a =>
				{
					masterPartyCharacterForm = a;
					// partyTotalPower stays null until the return statement assigns it, so a
					// callback that runs before then fills only the local, which the final call
					// below reads.
					if (partyTotalPower != null) { partyTotalPower.masterPartyCharacterForm = a; }
					HashSet<long> characterIdList = new HashSet<long>();
					foreach(var a2 in masterPartyCharacterForm)
					{
						characterIdList.Add(a2.CharacterId);
					}
					// Characters can only be requested after forms arrive, because their ids come
					// from each form's CharacterId.
					RequestHelper.GetParsedCharacterListVer2(
						new RequestHelper.Listeners.Character( b => {masterPartyCharacter = b; if (partyTotalPower != null) { partyTotalPower.masterPartyCharacter = b; }}),
						characterIdList);
				}),
				CharaFormIdList);

			RequestHelper.GetParsedEquipmentListVer2(
				new RequestHelper.Listeners.Equipment( a =>
				{
					masterPartyEquipment = a;
					if (partyTotalPower != null) { partyTotalPower.masterPartyEquipment = a; }
					HashSet<long> equipmentOptionIdList = new HashSet<long>();
					foreach(var a2 in masterPartyEquipment)
					{
						equipmentOptionIdList.Add(a2.EquipmentOptionId);
					}
					// Option ids come from the loaded equipment, so this request is chained; here
					// every option id is collected, including zero.
					RequestHelper.GetParsedEquipmentOptionListVer2(
						new RequestHelper.Listeners.EquipmentOption( a3 => { masterPartyEquipmentOption = a3; if (partyTotalPower != null) { partyTotalPower.masterPartyEquipmentOption = a3; } }),
						equipmentOptionIdList);
				}),
				EquipmentIdList);

			// Assigning and returning in one expression gives the callbacks above the object they
			// must update once this method has returned.
			return partyTotalPower = GetTotalPower(
				party, 
				masterPartyCharacter, 
				masterPartyCharacterForm, 
				masterPartyEquipment, 
				masterPartyEquipmentOption);
		}


		/// <summary>
		/// Builds a result from whatever lists are passed, null included, and stores those same
		/// list references on it.
		/// </summary>
		public static PartyTotalPower GetTotalPower(
			Model.User.Party party,
			List<ParsedCharacter>     characterMaster,
			List<ParsedCharacterForm> characterFormMaster,
			List<ParsedEquipment>     equipmentMaster,
			List<ParsedEquipmentOption> equipmentOptionMaster)
		{
			PartyTotalPower partyTotalPower = new PartyTotalPower();
			var totalPower = UIQuestDetail.GetTotalPower(
				party, 
				UniqueComponent<GlobalManager>.Instance.UserData.CharacterFormList, 
				UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList,
				null,
				characterMaster,
				characterFormMaster,
				equipmentMaster,
				equipmentOptionMaster);
			partyTotalPower.Party = party;
			// The totals come back by position: index 0 is HP, 1 attack, 2 defense.
			partyTotalPower.Hp = totalPower[0];
			partyTotalPower.TotalAttack = totalPower[1];
			partyTotalPower.TotalDefense = totalPower[2];
			partyTotalPower.masterPartyCharacter = characterMaster;
			partyTotalPower.masterPartyCharacterForm = characterFormMaster;
			partyTotalPower.masterPartyEquipment = equipmentMaster;
			partyTotalPower.masterPartyEquipmentOption = equipmentOptionMaster;

			return partyTotalPower;
		}

		/// <summary>
		/// Loads reference data once for all of the user's parties and reports one result per
		/// party, in PartyList order, through onGot.
		/// </summary>
		public static void GetTotalPower(Action<List<PartyTotalPower>> onGot)
		{
			// Both are sets spanning all parties, so a form or item shared by several parties is
			// requested once.
			HashSet<long>	CharaFormIdList, EquipmentIdList;

			CharaFormIdList = new HashSet<long>();
			EquipmentIdList = new HashSet<long>();
			foreach(var P in UniqueComponent<GlobalManager>.Instance.UserData.PartyList)
			{
				foreach (var xEquipPointer in P.CharacterList)
				{
					if (xEquipPointer.userCharacterFormId <= 0) { continue; }
					CharacterForm characterForm = UniqueComponent<GlobalManager>.Instance.UserData.CharacterFormList.Find(x => (x.Id == xEquipPointer.userCharacterFormId));
					CharaFormIdList.Add(characterForm.CharacterFormId);

					Equipment equipment = null;
					equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.WeaponId));
					if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
					equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.TopArmorId));
					if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
					equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.BottomArmorId));
					if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
					equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.HeadArmorId));
					if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
					equipment = UniqueComponent<GlobalManager>.Instance.UserData.EquipmentList.Find(x => (x.Id == characterForm.BackArmorId));
					if (equipment != null) { EquipmentIdList.Add(equipment.EquipmentId); }
				}
			}

			List<ParsedCharacter>     masterPartyCharacter;
			List<ParsedCharacterForm> masterPartyCharacterForm;
			List<ParsedEquipment>     masterPartyEquipment;
			List<ParsedEquipmentOption> masterPartyEquipmentOption;
			masterPartyCharacter = null;
			masterPartyCharacterForm= null;
			masterPartyEquipment = null;
			masterPartyEquipmentOption = null;
			Stopwatch timer = Stopwatch.StartNew();

			// The completion action needs both the form and the equipment lists, because it
			// derives the character and option ids from them.
			Network.RequestHelper.LoadMaster
			(
				new RequestHelper.Orders.IOrder[]
				{
					new RequestHelper.Orders.CharacterForm(
						a => masterPartyCharacterForm = a,
						CharaFormIdList
						),
					new RequestHelper.Orders.Equipment(
						a => masterPartyEquipment = a,
						EquipmentIdList
						),
				}, 
				() =>
				{
			        HashSet<long> characterIdList = new HashSet<long>();
			        masterPartyCharacterForm.ForEach(x => { characterIdList.Add(x.CharacterId);});
			        HashSet<long> equipmentOptionIdList = new HashSet<long>();
			        // Equipment whose option id is 0 or below adds no option id.
			        masterPartyEquipment.ForEach(x => { if (x.EquipmentOptionId > 0) { equipmentOptionIdList.Add(x.EquipmentOptionId); } });

					Network.RequestHelper.LoadMaster
					(
						new RequestHelper.Orders.IOrder[]
						{
							new RequestHelper.Orders.Character(
								a => masterPartyCharacter = a,
								characterIdList
							),
							new RequestHelper.Orders.EquipmentOption(
								a => masterPartyEquipmentOption = a,
								equipmentOptionIdList
							),
						}, 
						() =>
						{
							// The elapsed time covers both load stages, counted from the timer
							// start before the first request.
							UnityEngine.Debug.Log("<color=#99bbff>Loaded PartyTotalPower Masters - " + timer.Elapsed.TotalMilliseconds + "ms</color>");

							List<PartyTotalPower> v = new List<PartyTotalPower>();
							foreach(var P in UniqueComponent<GlobalManager>.Instance.UserData.PartyList)
							{
								// Every party is computed against the same four combined lists.
								v.Add(GetTotalPower(
									P, 
									masterPartyCharacter, 
									masterPartyCharacterForm, 
									masterPartyEquipment, 
									masterPartyEquipmentOption));
							}
							UnityEngine.Debug.Log("<color=#99bbff>onGot PartyTotalPowers - " + timer.Elapsed.TotalMilliseconds + "ms</color>");
							// A null onGot is allowed, and the results are then dropped.
							if (onGot != null) { onGot(v); }
						}
					);
				}
			);
		}

		/// <summary>
		/// Each requirement passes on equality: with room TotalHp 5000 and party Hp 5000 the HP
		/// check holds, but attack one below the room's TotalAtk fails the whole check.
		/// </summary>
		public bool HasCondition(MultiBattleRoom room)
		{
			return	(room.TotalHp <= this.Hp) &&
				(room.TotalAtk <= this.TotalAttack) &&
				(room.TotalDef <= this.TotalDefense);
		}
	}
}
