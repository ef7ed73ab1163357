/*
 * Shows a popup with a quest's category, name, clear badge, first reward and drop list. Open fills
 * the labels and starts two asynchronous loads. One is a quest-reward lookup answered by
 * OnGetParsedQuestRewardList, which either fills the reward icon directly or makes one more
 * master-data request whose listener callback fills the icon and label. The other is
 * RewardObjectDataLoader, whose completion stores the master lists, builds the drop list, opens
 * the popup and hides the input filter that Open showed. OnStart plays the clear-badge tween and,
 * after it ends, the badge's child tweens.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Network;

namespace Next
{
	public partial class UIRewardList : UIPopupBase
		, IGetParsedItemListListener
		, IGetParsedEquipmentListListener
		, IGetParsedCharacterFormListListener
		, IGetParsedTitleListListener
		, IGetParsedChatStampListListener
		, IGetParsedEventPointListListener
		, IGetParsedCharacterSkillListListener
		, IGetParsedQuestRewardListListener
	{
		[SerializeField] GameObject clearIconParent;
		[SerializeField] GameObject clearIcon;
		[SerializeField] UILabel categoryLabel;
		[SerializeField] UILabel questCategoryLabel;
		[SerializeField] UILabel questLabel;
		[SerializeField] UILabel rewardLabel;
		[SerializeField] UIGiftIcon rewardIcon;
		[SerializeField] GameObject firstRewardSpecialSkillIcon;
		[SerializeField] UIGrid rewardGrid;
		[SerializeField] GameObject refRewardIcon;

		[SerializeField] GameObject scrollView;

		private Model.Master.ParsedQuest questData;
		private Model.Master.ParsedQuestCategory categoryData;
		private Model.Master.ParsedQuestCategory sectionCategoryData;
		private Model.QuestState stateData;
		/// <summary>
		/// First entry of the quest-reward response. UpdateRewardData reads its Type and Count, so
		/// it is set before any per-type request is made.
		/// </summary>
		private Model.Master.ParsedQuestReward questReward;
		/// <summary>
		/// When true, the clear badge is shown even for an uncleared quest, and OnStart plays its
		/// tween.
		/// </summary>
		private bool isTween = false;
		/// <summary>
		/// One candidate in the drop list: the object's type and id, and whether an entry in the
		/// state's drop info has the same id.
		/// </summary>
		public class QuestDropInfo
		{
			public long Type{
				get;
				set;
			}
			public long ObjectId{
				get;
				set;
			}
			public bool IsDroped
			{
				get;
				set;
			}

		};

		private List<Model.Master.ParsedItem> itemList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedEquipment> equipmentList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedCharacterForm> unitList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedCharacterSkill> characterSkillList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedTitle> titleList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedChatStamp> stampList
		{
			get;
			set;
		}
		private List<Model.Master.ParsedEventPoint> pointList
		{
			get;
			set;
		}
		private List<Model.QuestState.QuestScene.DropInfo> dropInfoList
		{
			get;
			set;
		}

		public void Open(Model.Master.ParsedQuest quest, Model.Master.ParsedQuestCategory category, Model.Master.ParsedQuestCategory sectionCategory, Model.QuestState state, bool isGuest, bool isTween){
			this.questData = quest;
			this.categoryData = category;
			this.sectionCategoryData = sectionCategory;
			this.stateData = state;
			this.isTween = isTween;
			categoryLabel.text = MenuHelper.GetQuestCategoryName (questData.Category);
			questCategoryLabel.text = ((sectionCategoryData == null) ? string.Empty : sectionCategoryData.Name + "　" );
			questCategoryLabel.text += categoryData.Name;
			questLabel.text = questData.Name + "　" + questData.AreaName;
			// The badge shows for a cleared quest (IsClear == 1) or when the caller asks for the
			// tween.
			clearIconParent.SetActive (stateData.IsClear == 1 || isTween);
			// Stays empty until a reward callback fills it, so no text from an earlier opening
			// remains.
			rewardLabel.text = string.Empty;
			RequestHelper.GetParsedQuestRewardByQuestId (this, new List<string>{ 
				quest.Id.ToString()
			});

			// Shown here and hidden in OnCompleteLoadObject, so the filter stays up until the
			// loader calls back.
			UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Show ();
			ResetScroll ();
			// Rewinds and disables the badge's child tweens so they play only when OnStart
			// schedules them.
			ResetClearIconAnimation ();
			RewardObjectDataLoader.LoadObjectData (state,isGuest, OnCompleteLoadObject);
		}

		public void Close(){
			PopupClose ();
		}

		public override void OnStart()
		{
			// Wait before the child tweens start: zero without the parent tween, otherwise its
			// delay plus duration, e.g. 0.25 + 0.5 gives 0.75 seconds.
			float animWaitTime = 0;
			UITweener clearIconTweener = clearIconParent.GetComponent<UITweener>();
			if(clearIconTweener != null && isTween)
			{
				clearIconTweener.ResetToBeginning();
				clearIconTweener.PlayForward();
				animWaitTime = (clearIconTweener.delay + clearIconTweener.duration);
			}
			StartCoroutine(StartClearIconAnimationRoutine(animWaitTime));
		}

		public override void OnEnd()
		{
			// Reward icons are destroyed before the base teardown, so the next opening starts with
			// an empty grid.
			base.destroyAllChilds(rewardGrid.gameObject);
			base.OnEnd();
		}

		public void OnCompleteLoadObject(RewardObjectDataLoader loader)
		{
			// createQuestDropInfoList resolves image ids from these fields, so they must be
			// assigned before the drop list is built.
			this.itemList = loader.ItemList;
			this.unitList = loader.UnitList;
			this.characterSkillList = loader.CharacterSkillList;
			this.equipmentList = loader.EquipmentList;
			this.stampList = loader.StampList;
			this.titleList = loader.TitleList;
			this.pointList = loader.PointList;
			UpdateQuestDropItemList(loader.DropDischargeGroupList, loader.BattlePrizeDetailList, loader.DropInfoList);
			// The popup opens only after the loader has returned, so its data is present when it
			// appears.
			PopupOpen ();
			UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Hide ();
		}

		private void ResetScroll()
		{
			UIScrollView scrollViewComponent = scrollView.GetComponent<UIScrollView>();
			scrollViewComponent.SetDragAmount(0, 0, false);
			scrollViewComponent.UpdateScrollbars(true);
			scrollViewComponent.ResetPosition();
		}

		private void UpdateQuestRewardList(List<Model.Master.ParsedQuestReward> list)
		{
		}

		/// <summary>
		/// Builds the drop list from discharge groups, then battle prizes. Entries of one type that
		/// share an icon image are collapsed so each icon appears once, preferring an obtained
		/// entry. Entries without an image id, including every type other than item, equipment,
		/// character and chat stamp, bypass the collapsing and come first.
		/// </summary>
		private List<QuestDropInfo> createQuestDropInfoList(List<Model.Master.ParsedDropDischargeGroup> dropDisChargeList, List<Model.Master.ParsedBattlePrizeDetail> battlePrizeDetailList, List<Model.QuestState.QuestScene.DropInfo> dropInfoList)
		{
			var dropList = new List<QuestDropInfo>();
			// Per type, maps an image id to the entry kept for it. Only the four types whose image
			// id is looked up have a bucket, and only they reach it.
			var duplicateSourceList = new Dictionary<long, Dictionary<string, QuestDropInfo> >();

			duplicateSourceList.Add((long)Constant.ObjectType.TYPE_ITEM, new Dictionary<string, QuestDropInfo>());
			duplicateSourceList.Add((long)Constant.ObjectType.TYPE_EQUIPMENT, new Dictionary<string, QuestDropInfo>());
			duplicateSourceList.Add((long)Constant.ObjectType.TYPE_CHARACTER, new Dictionary<string, QuestDropInfo>());
			duplicateSourceList.Add((long)Constant.ObjectType.TYPE_CHAT_STAMP, new Dictionary<string, QuestDropInfo>());

			// Item ids read from the constant table that are left out of the list, along with the
			// TYPE_GOLD type.
			var excludeIdList = new List<long>();
			excludeIdList.Add(Tables.ConstantProperty.Instance.GetInt64("DROP_ITEM_ID_GOLDCOIN"));
			excludeIdList.Add(Tables.ConstantProperty.Instance.GetInt64("DROP_ITEM_ID_SILVERCOIN"));
			excludeIdList.Add(Tables.ConstantProperty.Instance.GetInt64("DROP_ITEM_ID_BRONZCOIN"));

			Action<long, long> addDropInfoList = (type, objectId) =>
			{
				if((Constant.ObjectType)type == Constant.ObjectType.TYPE_GOLD) return;
				if(excludeIdList.Contains(objectId)) return;

				bool isDroped = false;
				// An entry counts as obtained when any drop info entry has the same objectId; the
				// type is not compared.
				foreach (var drop in dropInfoList)
				{
					if(drop.objectId == objectId)
					{
						isDroped = true;
						break;
					}
				}

				var info = new QuestDropInfo();
				info.Type = type;
				info.ObjectId = objectId;
				info.IsDroped = isDroped;

				// 重複回避テスト( iconId を取得 )
				var imageId = string.Empty;
				switch((Constant.ObjectType)type)
				{
				case Constant.ObjectType.TYPE_ITEM:
					{
						var result = this.itemList.Find(x => x.Id == objectId);
						// An id missing from its master list removes the candidate entirely; the
						// same holds in each case below.
						if(result == null) return;
						imageId = result.ImageId;
						break;
					}
				case Constant.ObjectType.TYPE_EQUIPMENT:
					{
						var result = this.equipmentList.Find(x => x.Id == objectId);
						if(result == null) return;
						imageId = result.IconImageId;
						break;
					}
				case Constant.ObjectType.TYPE_CHARACTER:
					{
						var result = this.unitList.Find(x => x.Id == objectId);
						if(result == null) return;
						imageId = result.IconImageId;
						break;
					}
				case Constant.ObjectType.TYPE_CHAT_STAMP:
					{
						var result = this.stampList.Find(x => x.Id == objectId);
						if(result == null) return;
						imageId = result.ImageId;
						break;
					}
				}

				// 重複している場合はドロップしていない物の方を破棄する
				if(string.IsNullOrEmpty(imageId)) {
					dropList.Add(info);
				}
				else if(!duplicateSourceList[type].ContainsKey(imageId)) {
					duplicateSourceList[type].Add(imageId, info);
				}
				else {
					// 取得ポイントしている場合は取れていない方を破棄
					if(!duplicateSourceList[type][imageId].IsDroped && info.IsDroped) {
						duplicateSourceList[type][imageId] = info;
					}
				}
			};

			foreach (var drop in dropDisChargeList)
			{
				addDropInfoList(drop.Type, drop.ObjectId);
			}

			foreach (var battlePrizeDetail in battlePrizeDetailList)
			{
				addDropInfoList(battlePrizeDetail.Type, battlePrizeDetail.ObjectId);
			}

			// 重複を除去したリストを結合
			foreach (var source in duplicateSourceList) {
				dropList.AddRange(source.Value.Values.ToList());
			}

			return dropList;
		}
		private IEnumerator StartClearIconAnimationRoutine(float delay) {
			yield return new WaitForSeconds(delay);
			StartClearIconAnimation();
		}
		private void StartClearIconAnimation()
		{
			UITweener[] tweeners = clearIcon.GetComponentsInChildren<UITweener>();
			if(tweeners != null) {
				foreach(UITweener tweener in tweeners)
				{
					tweener.ResetToBeginning();
					tweener.PlayForward();
				}
			}
		}

		private void ResetClearIconAnimation()
		{
			UITweener[] tweeners = clearIcon.GetComponentsInChildren<UITweener>();
			if(tweeners != null)
			{
				foreach(UITweener tweener in tweeners)
				{
					// A tweener left running in reverse is flipped forward so that
					// ResetToBeginning rewinds it to its forward start. Disabling it stops it
					// until StartClearIconAnimation replays it.
					if(tweener.amountPerDelta < 0)
						tweener.Toggle();
					
					tweener.ResetToBeginning();
					tweener.enabled = false;

				}

			}

		}

		public void OnClickClose()
		{
			Close();
		}

		#region GetParsedItemListListener
		public void OnGetParsedItemList(List<Model.Master.ParsedItem> list) {
			// Only the first element is used. UpdateRewardData builds the label from its name
			// together with the stored questReward.
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetItemData(list[0]);
			}
		}
		#endregion

		#region GetParsedCharacterFormListListener
		public void OnGetParsedCharacterFormList(List<Model.Master.ParsedCharacterForm> list) {
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetUnitData(list[0]);

				// A character reward also requests that form's skills, with this popup as the
				// listener.
				RequestHelper.GetParsedCharacterSkillListByCharacterFormId(this, new List<string>{
					list[0].Id.ToString()
				});
			}
		}
		#endregion

		#region GetParsedEquipmentListListener
		public void OnGetParsedEquipmentList(List<Model.Master.ParsedEquipment> list) {
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetEquipmentData(list[0]);
			}
		}
		#endregion

		#region  GetParsedChatStampListListener
		public void OnGetParsedChatStampList(List<Model.Master.ParsedChatStamp> list) {
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetStampData(list[0]);
			}
		}
		#endregion

		#region GetParsedTitleListListener
		public void OnGetParsedTitleList(List<Model.Master.ParsedTitle> list) {
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetTitleData(list[0]);
			}
		}
		#endregion

		#region GetParsedEventPointListener
		public void OnGetParsedEventPointList(List<Model.Master.ParsedEventPoint> list) {
			if(list[0] != null) {
				this.UpdateRewardData(list[0].Name);
				rewardIcon.SetEventPointData(list[0]);
			}
		}
		#endregion

		private void UpdateRewardData(string Name)
		{
			rewardLabel.text = MenuHelper.GetRewardItemText(Name, questReward.Type, questReward.Count);
		}

		#region GetParsedQuestRewardListListener
		public void OnGetParsedQuestRewardList(List<Model.Master.ParsedQuestReward> list) {
			// Only the first reward is shown. A null or empty response leaves the label empty, as
			// Open set it.
			if(list != null && list.Count > 0 && list[0] != null) {
				questReward = list[0];
				// The special-skill icon starts hidden for every reward type.
				firstRewardSpecialSkillIcon.SetActive(false);
				var type = (Constant.ObjectType)list[0].Type;
				switch(type) {
				// Types backed by master data request it and finish in the matching listener
				// callback. The others set a fixed icon and use its GiftName for the label.
				// TYPE_LOST_PIECE and any type not listed leave the label empty.
				case Constant.ObjectType.TYPE_ITEM:
					RequestHelper.GetParsedItemList(this, new List<string>{ 
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_GOLD:
					rewardIcon.SetMoneyData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				case Constant.ObjectType.TYPE_EQUIPMENT:
					RequestHelper.GetParsedEquipmentList(this, new List<string>{ 
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_CHARACTER:
					RequestHelper.GetParsedCharacterFormList(this, new List<string>{ 
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_CURRENCY:
					rewardIcon.SetCoinData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				case Constant.ObjectType.TYPE_CHAT_STAMP:
					RequestHelper.GetParsedChatStampList(this, new List<string>{ 
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_TITLE:
					RequestHelper.GetParsedTitleList(this, new List<string>{ 
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_FRIEND_POINT:
					rewardIcon.SetFriendPointData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				case Constant.ObjectType.TYPE_LOST_PIECE:
					break;
				case Constant.ObjectType.TYPE_ARENA_MEDAL:
					rewardIcon.SetArenaMedalData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				case Constant.ObjectType.TYPE_EVENT_POINT:
					RequestHelper.GetParsedEventPointList(this, new List<string>{
						list[0].ObjectId.ToString()
					});
					break;
				case Constant.ObjectType.TYPE_SOUL_PIECE:
					rewardIcon.SetSoulPieceData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				case Constant.ObjectType.TYPE_ARM_PIECE:
					rewardIcon.SetArmPieceData();
					UpdateRewardData(rewardIcon.GiftName);
					break;
				}
			}
		}
		#endregion

		public override void OnBackButtonPressed()
		{
			// The back button closes the popup the same way as the close button.
			OnClickClose();
		}
	}
}
