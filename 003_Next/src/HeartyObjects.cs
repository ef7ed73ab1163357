using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The master data of the hearty (affection) screen for the chosen unit (gv's
	/// SelectHeartyCharacterForm, else the first of the list): its character, form, likings with
	/// their words, item categories, affection exp table and the abilities learned by affection.
	/// </summary>
	public class HeartyObjectDataLoader
	{
		private class SkillListener : IGetParsedSkillListListener
		{
			public Action<List<ParsedSkill>> OnGot;

			public void OnGetParsedSkillList(List<ParsedSkill> list)
			{
				OnGot(list);
			}
		}

		public Model.User.Character selectCharater;
		public ParsedCharacterForm selectCharacterForm;
		public long selectCharacterID;
		public List<ParsedCharacter> characterList;
		public List<ParsedCharacterLiking> likingList;
		public List<ParsedCharacterLikingWords> likingWordsList;
		public List<long> WordIdList;
		public List<ParsedItemCategory> categoryList;
		public List<ParsedCharacterFriendlyExp> friendlyExpList;
		public List<ParsedSkill> skillList;
		public List<ParsedCharacterSkill> characterSkillList;

		public static void LoadObjectData(List<Model.User.CharacterForm> characterFormList, Action<HeartyObjectDataLoader> onComplete)
		{
			var user = UniqueComponent<gv>.Instance.UserData;
			var form = UniqueComponent<gv>.Instance.SelectHeartyCharacterForm ?? characterFormList[0];
			var loader = new HeartyObjectDataLoader();
			loader.selectCharater = user.CharacterList.Find(x => x.Id == form.UserCharacterId);
			loader.selectCharacterID = loader.selectCharater.CharacterId;
			var characterIds = characterFormList.Select(f => user.CharacterList.Find(x => x.Id == f.UserCharacterId))
				.Where(x => x != null).Select(x => x.CharacterId).Distinct().ToList();

			Promisify.Fetch<ParsedCharacterForm>(onGot => RequestHelper.GetParsedCharacterFormListVer2(new RequestHelper.Listeners.CharacterForm(onGot), new List<long> { form.CharacterFormId }))
				.Then(forms =>
				{
					loader.selectCharacterForm = forms.FirstOrDefault();
					return Promisify.Fetch<ParsedCharacter>(onGot => RequestHelper.GetParsedCharacterListVer2(new RequestHelper.Listeners.Character(onGot), characterIds));
				})
				.Then(characters =>
				{
					loader.characterList = characters;
					return Promisify.Fetch<ParsedCharacterLiking>(onGot => RequestHelper.GetParsedCharacterLikingListVer2(new RequestHelper.Listeners.CharacterLiking(onGot), null));
				})
				.Then(likings =>
				{
					loader.likingList = likings.Where(x => x.CharacterId == loader.selectCharacterID).ToList();
					loader.WordIdList = loader.likingList.Where(x => !string.IsNullOrEmpty(x.WordsList))
						.SelectMany(x => x.WordsList.Split(',')).Select(long.Parse).Distinct().ToList();
					return Promisify.Fetch<ParsedCharacterLikingWords>(onGot => RequestHelper.GetParsedCharacterLikingWordsListVer2(new RequestHelper.Listeners.CharacterLikingWords(onGot), loader.WordIdList));
				})
				.Then(words =>
				{
					loader.likingWordsList = words;
					return Promisify.Fetch<ParsedItemCategory>(onGot => RequestHelper.GetParsedItemCategoryListVer2(new RequestHelper.Listeners.ItemCategory(onGot), null));
				})
				.Then(categories =>
				{
					loader.categoryList = categories;
					return Promisify.Fetch<ParsedCharacterFriendlyExp>(onGot => RequestHelper.GetParsedCharacterFriendlyExpListVer2(new RequestHelper.Listeners.CharacterFriendlyExp(onGot), null));
				})
				.Then(exps =>
				{
					var character = loader.characterList.Find(x => x.Id == loader.selectCharacterID);
					loader.friendlyExpList = exps.Where(x => character != null && x.GroupNo == character.FriendlyExpGroupNo).OrderBy(x => x.Level).ToList();
					return Promisify.Fetch<ParsedCharacterSkill>(onGot => RequestHelper.GetParsedCharacterSkillListVer2(new RequestHelper.Listeners.CharacterSkill(onGot), null));
				})
				.Then(characterSkills =>
				{
					loader.characterSkillList = characterSkills.Where(x => x.CharacterId == loader.selectCharacterID && x.FriendlyLevel > 0).ToList();
					return Promisify.Fetch<ParsedSkill>(onGot => RequestHelper.GetParsedSkillListVer2(new SkillListener { OnGot = onGot }, loader.characterSkillList.Select(x => x.SkillId).ToList()));
				})
				.Then(skills =>
				{
					loader.skillList = skills;
					onComplete(loader);
					return skills;
				});
		}
	}

	/// <summary>
	/// The affection state of the hearty screen: the unit's name, its affection level, its gauge
	/// (easing to the level reached) and its favourites. Labels not set are made under this object.
	/// </summary>
	public class UIHeartyStatus : MonoBehaviour
	{
		[SerializeField]
		private UILabel nameLabel;

		[SerializeField]
		private UILabel levelLabel;

		[SerializeField]
		private UILabel favoriteLabel;

		[SerializeField]
		private UISprite expGauge;

		private float gaugeTarget;

		public long FriendlyExpGroupNo { get; set; }

		/// <summary>The affection exp of each level, lowest level first.</summary>
		public List<ParsedCharacterFriendlyExp> HeartyExpTable { get; set; }

		private void Awake()
		{
			ChildObjects.FindOrCreate(this, ref nameLabel, "Name");
			ChildObjects.FindOrCreate(this, ref levelLabel, "Level");
			ChildObjects.FindOrCreate(this, ref favoriteLabel, "Favorite");
			ChildObjects.FindOrCreate(this, ref expGauge, "Gauge");
		}

		private void Update()
		{
			float fill = expGauge.fillAmount;
			expGauge.fillAmount = fill < gaugeTarget ? Mathf.Min(fill + Time.deltaTime, gaugeTarget) : Mathf.Max(fill - Time.deltaTime, gaugeTarget);
		}

		public void SetCharacterName(string name)
		{
			nameLabel.text = name;
		}

		/// <summary>The level shown before any change; the gauge starts empty.</summary>
		public void SetStartLevel(int level)
		{
			levelLabel.text = level.ToString();
			expGauge.fillAmount = 0f;
		}

		public void SetDisplayLevel(int level)
		{
			levelLabel.text = level.ToString();
		}

		/// <summary>Lists the item categories the unit likes.</summary>
		public void SetFavoriteInfoList(List<ParsedCharacterLiking> favoriteList, List<ParsedItemCategory> categoryList)
		{
			favoriteLabel.text = string.Join("\n", favoriteList
				.Select(favorite => categoryList.Find(category => category.Id == favorite.ItemCategoryId))
				.Where(category => category != null).Select(category => category.Name).Distinct());
		}

		/// <summary>Moves the gauge to the unit's exp between its level and the next one (full at the top level).</summary>
		public void SetHeartyStatus(long nextLevel, long level, Model.User.Character character)
		{
			var current = HeartyExpTable == null ? null : HeartyExpTable.Find(x => x.Level == level);
			var next = HeartyExpTable == null ? null : HeartyExpTable.Find(x => x.Level == nextLevel);
			if (current == null || next == null || nextLevel == level || next.TotalExp <= current.TotalExp)
			{
				gaugeTarget = 1f;
				return;
			}
			gaugeTarget = Mathf.Clamp01((float)(character.FriendlyExp - current.TotalExp) / (next.TotalExp - current.TotalExp));
		}

		/// <summary>True while the gauge is still moving to its value.</summary>
		public bool IsGaugeUpdate()
		{
			return expGauge.fillAmount != gaugeTarget;
		}

		/// <summary>The ability the unit holds by its affection: the one of the highest affection level reached.</summary>
		public void FindAcquiredSkill(Model.User.Character character, List<ParsedSkill> skillList, List<ParsedCharacterSkill> characterSkillList,
			out ParsedSkill skill, out ParsedCharacterSkill characterSkill)
		{
			var acquired = characterSkillList.Where(x => x.FriendlyLevel <= character.FriendlyLevel).OrderByDescending(x => x.FriendlyLevel).FirstOrDefault();
			characterSkill = acquired;
			skill = acquired == null ? null : skillList.Find(x => x.Id == acquired.SkillId);
		}
	}

	/// <summary>An item of the present list; a click on it gives it to the unit.</summary>
	public class UIHeartyItem : MonoBehaviour
	{
		public ParsedItem ItemData { get; set; }

		public Model.User.Item UserItem { get; set; }

		private void OnClick()
		{
			GetComponentInParent<UIHeartyItemList>().UseItem(this);
		}
	}

	/// <summary>
	/// The items the user can give to the unit, one UIHeartyItem each (copies of the item template
	/// when set) under this object. Using one sends it to the server for the unit chosen in gv.
	/// </summary>
	public class UIHeartyItemList : MonoBehaviour, GetItemListener.IEventListener, UseItemListener.IEventListener
	{
		public delegate void UseItemHander(UIHeartyItem item, UseItemResponse response);

		public event UseItemHander UseItemEvent;

		[SerializeField]
		private UIHeartyItem itemTemplate;

		[SerializeField]
		private GameObject listWindow;

		[SerializeField]
		private GameObject skillFrame;

		private UIHeartyItem usingItem;

		/// <summary>In the tutorial an item chosen leads to no other screen.</summary>
		public bool IsTutorialMode { get; set; }

		/// <summary>The list is used for a special present.</summary>
		public bool IsSpecialPresent { get; private set; }

		private void Start()
		{
			UpdateList();
		}

		public void ChangeSpecialPresent(bool flag)
		{
			IsSpecialPresent = flag;
		}

		/// <summary>Gets the user's items from the server, then lists them.</summary>
		public void CallGetItem()
		{
			RequestHelper.GetItem(this);
		}

		public void OnGetItem(GetItemResponse response)
		{
			UpdateList();
		}

		public void OnGetItemFailed(string errorCode)
		{
		}

		/// <summary>Lists the items the user holds.</summary>
		public void UpdateList()
		{
			foreach (var item in GetComponentsInChildren<UIHeartyItem>(true))
			{
				if (item != itemTemplate)
				{
					item.name = string.Empty;
					Destroy(item.gameObject);
				}
			}
			var held = UniqueComponent<gv>.Instance.UserData.ItemList.Where(x => x.Count > 0).ToList();
			Promisify.Fetch<ParsedItem>(onGot => RequestHelper.GetParsedItemListVer2(new RequestHelper.Listeners.Item(onGot), held.Select(x => x.ItemId).ToList()))
				.Then(masters =>
				{
					if (this == null)
					{
						return masters;
					}
					foreach (var userItem in held)
					{
						var item = itemTemplate != null ? Instantiate(itemTemplate.gameObject).GetComponent<UIHeartyItem>() : new GameObject().AddComponent<UIHeartyItem>();
						item.name = userItem.ItemId.ToString();
						TownUtility.ChangeParent(item.transform, transform);
						item.gameObject.SetActive(true);
						item.UserItem = userItem;
						item.ItemData = masters.Find(x => x.Id == userItem.ItemId);
					}
					return masters;
				});
		}

		public void OpenSkillFrame()
		{
			TownUtility.SetActive(skillFrame, true);
		}

		public void CloseListWindow()
		{
			TownUtility.SetActive(listWindow, false);
		}

		/// <summary>True while a tween of the list plays.</summary>
		public bool IsTween()
		{
			return GetComponentsInChildren<UITweener>().Any(tween => tween.enabled);
		}

		/// <summary>
		/// Gives one of the item to the unit chosen (gv's SelectHeartyUserCharaterId). A special
		/// present only chooses it: the item goes to the server with the present's result.
		/// </summary>
		public void UseItem(UIHeartyItem item)
		{
			if (usingItem != null)
			{
				return;
			}
			if (IsSpecialPresent)
			{
				if (UseItemEvent != null)
				{
					UseItemEvent(item, null);
				}
				return;
			}
			usingItem = item;
			RequestHelper.UseItem(this, item.UserItem.ItemId.ToString(), "1", UniqueComponent<gv>.Instance.SelectHeartyUserCharaterId.ToString(), string.Empty);
		}

		public void OnUseItem(UseItemResponse response)
		{
			var item = usingItem;
			usingItem = null;
			if (UseItemEvent != null)
			{
				UseItemEvent(item, response);
			}
		}

		public void OnUseItemFailed(string errorCode)
		{
			usingItem = null;
		}
	}
}
