/*
 * Awake registers the instance and loads the exchange, good and demand rows, and LoadGiven then
 * loads the rows those goods point to, in three nested stages. The first stage loads items,
 * equipment, character forms, chat stamps and titles by the goods' type and object id. The second
 * loads the equipment options and characters those rows name. The last loads the skills of the
 * character forms. Each stage needs ids from the one before, which is why the loads are nested.
 * Loaded marks the data ready and runs the callbacks queued by Wait, and CreateGoodsData reads the
 * filled lists to assemble one good.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using Network;
using UnityEngine;
using Orders = Network.RequestHelper.Orders;

namespace Next.Barter.Data
{
	/// <summary>
	/// The master rows of the exchange shop (exchanges, their goods and demands, and the rows of
	/// what the goods give), loaded once when it wakes; Wait runs a callback once they are there.
	/// </summary>
	public class Masters : MonoBehaviour
	{
		public static Masters Instance;

		public readonly List<ParsedBarter> Barters = new List<ParsedBarter>();
		/// <summary>
		/// Keyed by Id so CreateGoodsData finds a good's row directly; a repeated Id keeps the last
		/// row loaded.
		/// </summary>
		private readonly Dictionary<long, ParsedBarterMaterial> materials = new Dictionary<long, ParsedBarterMaterial>();
		private readonly List<ParsedBarterDemand> demands = new List<ParsedBarterDemand>();
		private readonly List<ParsedItem> items = new List<ParsedItem>();
		private readonly List<ParsedEquipment> equipments = new List<ParsedEquipment>();
		private readonly List<ParsedEquipmentOption> equipmentOptions = new List<ParsedEquipmentOption>();
		private readonly List<ParsedCharacterForm> characterForms = new List<ParsedCharacterForm>();
		private readonly List<ParsedCharacter> characters = new List<ParsedCharacter>();
		private readonly List<ParsedCharacterSkill> characterSkills = new List<ParsedCharacterSkill>();
		private readonly List<ParsedChatStamp> chatStamps = new List<ParsedChatStamp>();
		private readonly List<ParsedTitle> titles = new List<ParsedTitle>();
		/// <summary>
		/// Callbacks handed to Wait before loading ends; Loaded runs them in the order they came.
		/// </summary>
		private readonly Queue<Action> queue = new Queue<Action>();

		public bool IsLoaded { get; private set; }

		private void Awake()
		{
			Instance = this;
			RequestHelper.LoadMaster(new Orders.IOrder[]
			{
				new Orders.Barter(Barters.AddRange),
				new Orders.BarterMaterial(list => list.ForEach(x => materials[x.Id] = x)),
				new Orders.BarterDemand(demands.AddRange),
			}, LoadGiven);
		}

		private void OnDestroy()
		{
			// Clears the static only if it still points here, so a newer Masters already awake
			// keeps its place.
			if (Instance == this)
			{
				Instance = null;
			}
		}

		/// <summary>The rows of what the goods give, by kind (an order without ids would ask for every row).</summary>
		private void LoadGiven()
		{
			var orders = new List<Orders.IOrder>();
			// For one kind, e.g. item goods with ObjectIds 5, 5, 7, this gives [5, 7].
			Func<Constant.ObjectType, List<long>> idsOf = type => materials.Values.Where(x => x.Type == (long)type).Select(x => x.ObjectId).Distinct().ToList();
			var itemIds = idsOf(Constant.ObjectType.TYPE_ITEM);
			var equipmentIds = idsOf(Constant.ObjectType.TYPE_EQUIPMENT);
			var formIds = idsOf(Constant.ObjectType.TYPE_CHARACTER);
			var stampIds = idsOf(Constant.ObjectType.TYPE_CHAT_STAMP);
			var titleIds = idsOf(Constant.ObjectType.TYPE_TITLE);
			// A kind with no goods adds no order, so it is never requested.
			if (itemIds.Count > 0) orders.Add(new Orders.Item(items.AddRange, itemIds));
			if (equipmentIds.Count > 0) orders.Add(new Orders.Equipment(equipments.AddRange, equipmentIds));
			if (formIds.Count > 0) orders.Add(new Orders.CharacterForm(characterForms.AddRange, formIds));
			if (stampIds.Count > 0) orders.Add(new Orders.ChatStamp(chatStamps.AddRange, stampIds));
			if (titleIds.Count > 0) orders.Add(new Orders.Title(titles.AddRange, titleIds));
			RequestHelper.LoadMaster(orders, () =>
			{
				// Equipment with an option id of 0 or less has no option and is left out.
				var optionIds = equipments.Where(x => x.EquipmentOptionId > 0).Select(x => x.EquipmentOptionId).ToList();
				var characterIds = characterForms.Select(x => x.CharacterId).ToList();
				var lastOrders = new List<Orders.IOrder>();
				if (optionIds.Count > 0) lastOrders.Add(new Orders.EquipmentOption(equipmentOptions.AddRange, optionIds));
				if (characterIds.Count > 0) lastOrders.Add(new Orders.Character(characters.AddRange, characterIds));
				RequestHelper.LoadMaster(lastOrders, () =>
				{
					// With no character goods there are no skills to fetch, so loading ends here.
					if (formIds.Count == 0)
					{
						Loaded();
						return;
					}
					RequestHelper.GetParsedCharacterSkillByCharacterFormIdVer2(new RequestHelper.Listeners.CharacterSkill(skills =>
					{
						characterSkills.AddRange(skills);
						Loaded();
					}), formIds);
				});
			});
		}

		private void Loaded()
		{
			IsLoaded = true;
			// Anything that calls Wait after this point runs at once instead of being queued.
			while (queue.Count > 0)
			{
				queue.Dequeue()();
			}
		}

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

		/// <summary>
		/// One good of an exchange: the user's state of it, its master row and demands, and the rows
		/// of what it gives (with a unit its character and skills, with equipment its option).
		/// </summary>
		public GoodsData CreateGoodsData(Model.Barter.Material userMaterial)
		{
			var goods = new GoodsData();
			goods.UserMaterial = userMaterial;
			// An unknown id leaves Material null, and the good then carries only the user state
			// and demands.
			materials.TryGetValue(userMaterial.Id, out goods.Material);
			// Demands match on BarterMaterialId; a good with none gets an empty list.
			goods.Demands = demands.FindAll(x => x.BarterMaterialId == userMaterial.Id);
			if (goods.Material == null)
			{
				return goods;
			}
			var objectId = goods.Material.ObjectId;
			switch ((Constant.ObjectType)goods.Material.Type)
			{
				case Constant.ObjectType.TYPE_ITEM:
					goods.Item = items.Find(x => x.Id == objectId);
					break;
				case Constant.ObjectType.TYPE_EQUIPMENT:
					goods.Equipment = equipments.Find(x => x.Id == objectId);
					// The option is found through the equipment's own option id; missing equipment
					// leaves it null.
					goods.EquipmentOption = goods.Equipment == null ? null : equipmentOptions.Find(x => x.Id == goods.Equipment.EquipmentOptionId);
					break;
				case Constant.ObjectType.TYPE_CHARACTER:
					goods.CharacterForm = characterForms.Find(x => x.Id == objectId);
					if (goods.CharacterForm != null)
					{
						goods.Character = characters.Find(x => x.Id == goods.CharacterForm.CharacterId);
						// Skills match on the form id (objectId), while the character matches on
						// the form's CharacterId.
						goods.CharacterSkills = characterSkills.FindAll(x => x.CharacterFormId == objectId);
					}
					break;
				case Constant.ObjectType.TYPE_CHAT_STAMP:
					goods.ChatStamp = chatStamps.Find(x => x.Id == objectId);
					break;
				case Constant.ObjectType.TYPE_TITLE:
					goods.Title = titles.Find(x => x.Id == objectId);
					// Any other type leaves every given row null.
					break;
			}
			return goods;
		}
	}
}
