/*
 * Loads the gasha list from the server, merges it into the shared gv state, then waits for master
 * data before grouping the parsed gashas by GroupNo. It builds one node per group into the unit,
 * equipment and special scroll views, and opens the tab holding the previously chosen gasha. Each
 * frame it marks the node sitting at the centre of each view. Change switches the visible tab and,
 * when the pager's MaxNum is 0, hooks the next centring event to move that pager. The coroutine
 * request helpers share the wait flag, which the listener callbacks clear.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Network;
using static Constant;
using MaintenanceUtils;
using Utils;
using Model.Master;
using Next.Gasha;
using Next.Gasha.Data;

namespace Next
{
	public class UIGasha : MyMonoBehaviour ,
		GashaGetListListener.IEventListener ,
		IGetParsedGashaListListener ,
		IGetParsedGashaDischargeGroupListListener
	{
		[UnityEngine.SerializeField]
		UILabel GashaLog;
		[UnityEngine.SerializeField]
		UILabel GashaLogTime;
		[UnityEngine.SerializeField]
		UILabel GashaHelpText;

		[UnityEngine.SerializeField]
		GameObject UnitGashaParent;
		[UnityEngine.SerializeField]
		GameObject EquipmentashaParent;
		[UnityEngine.SerializeField]
		GameObject SpecialGashaParent;

		[UnityEngine.SerializeField]
		UIScrollView UnitScrollView;
		[UnityEngine.SerializeField]
		UIScrollView EquipmentScrollView;
		[UnityEngine.SerializeField]
		UIScrollView SpecialScrollView;

		[UnityEngine.SerializeField]
		UIGrid UnitGrid;
		[UnityEngine.SerializeField]
		UIGrid EquipmentGrid;
		[UnityEngine.SerializeField]
		UIGrid SpecialGrid;

		/// <summary>
		/// Pairs each tab type with its toggle. createItem switches on the toggle of the chosen tab
		/// and hides the special toggle when the special grid has no nodes.
		/// </summary>
		[UnityEngine.SerializeField]
		List<GashaTab> gashaTabs;

		[Serializable]
		public class GashaTab
		{
			public Constant.Gasha.GashaTab Type;
			public UIToggle Target;
		}

		[UnityEngine.SerializeField]
		GameObject nodePrefab;

		[UnityEngine.SerializeField]
		GameObject UnitPager;
		[UnityEngine.SerializeField]
		GameObject EquipmentPager;
		[UnityEngine.SerializeField]
		GameObject SpecialPager;

		[UnityEngine.SerializeField]
		GameObject WhiteFade;

		/// <summary>
		/// Each Request coroutine sets this to true, sends its request, then yields one frame at a
		/// time until the matching listener callback sets it to false.
		/// </summary>
		bool wait = false;
		GashaGetListResponse gashaGetListResponse;

		/// <summary>
		/// Lists are only appended to. After OnGetParsedGashaList each list is sorted by Priority,
		/// then by Id.
		/// </summary>
		Dictionary<int, List<ParsedGasha>> gashaGroup;		// Key:GroupNoの値
		List<ParsedGashaDischargeGroup> gashaDischargeGroupList;

		[UnityEngine.SerializeField]
		UIGashaConfirmBox gashaConfirmBox;

		Constant.Gasha.GashaTab selectedGashaTab;

		[UnityEngine.SerializeField]
		Next.Gasha.UIGashaHistoryPopup GashaHistoryPopup;

		[UnityEngine.SerializeField]
		GameObject modelRoot;
		[UnityEngine.SerializeField]
		GameObject effectParent;
		[UnityEngine.SerializeField]
		GameObject refParticle;

		[UnityEngine.SerializeField]
		GameObject[] batchObjects = null;

		List<GameObject> gashaNodeList;
		UIWrapContent unitWrap;
		UIWrapContent equipmentWrap;
		UIWrapContent specialWrap;
		/// <summary>
		/// While createItem runs, these count the nodes added per tab. Afterwards only the selected
		/// tab's field holds the index of the node to centre, the others are 0, and Change reads
		/// them.
		/// </summary>
		int unitIndex;
		int equipmentIndex;
		int specialIndex;

		void Start()
		{
			selectedGashaTab = Constant.Gasha.GashaTab.Unit_Tab;
			gashaGroup = new Dictionary<int, List<ParsedGasha>>();

			unitWrap = UnitGrid.GetComponent<UIWrapContent>();
			equipmentWrap = EquipmentGrid.GetComponent<UIWrapContent>();
			specialWrap = SpecialGrid.GetComponent<UIWrapContent>();

			// Badges stay hidden until the list response arrives.
			setBatchsActive(false);

			var reciever = new GashaListReciever();
			reciever.OnGashaGetList = delegate (GashaGetListResponse response)
			{
				// The response can arrive after this screen has been destroyed, and is then
				// ignored.
				if (Methods.IsDestroyedObject(this) == false)
				{
					gashaGetListResponse = response;
					UniqueComponent<gv>.Instance.GashaHistory.Clear ();
					UniqueComponent<gv>.Instance.GashaHistory.AddRange (response.GashaHistory);
					// The first response seeds the shared list, and later responses are merged
					// into it.
					if (UniqueComponent<gv>.Instance.GashaDataList == null)
					{
						UniqueComponent<gv>.Instance.GashaDataList = gashaGetListResponse.GashaList;
					}
					else 
					{
						UniqueComponent<gv>.Instance.GashaDataList.Merge (gashaGetListResponse.GashaList);
					}
					// If NextChargeDate is null or empty, the current time is used instead.
					UniqueComponent<gv>.Instance.maxFPChargeTime = !String.IsNullOrEmpty (gashaGetListResponse.NextChargeDate) 
						? Methods.ParseToDateTime (gashaGetListResponse.NextChargeDate) 
						: UniqueComponent<gv>.Instance.Now.DateTimeNow;
					
					// Parsing needs the master data, so everything from here on waits for it.
					Gasha.Data.Masters.Instance.Wait (delegate
					{
						if (Methods.IsDestroyedObject(this) == false)
						{
							// MasterList取る.
							ParsedGasha detail = null;
							var tempList = new List<ParsedGasha>();
							foreach( var data in UniqueComponent<gv>.Instance.GashaDataList)
							{
								// Ids with no master entry are dropped, so only gashas known to
								// the master data get nodes.
								if(Gasha.Data.Masters.Instance.Gasha.TryGetValue(data.Id,out detail))
								{
									tempList.Add(detail);
								}
							}
							// The listener method is called directly instead of sending a request,
							// so the grouping runs in place here.
							OnGetParsedGashaList (tempList);

							gashaDischargeGroupList = Gasha.Data.Masters.Instance.GashaDischargeGroups.Values.ToList ();

							// Only the first gasha with TabId 1, Type 1 and a free charge is used,
							// because the loop breaks after one pass. If none matches,
							// FreeFpGashaList and NextFreeGashaChargeTime keep their old values.
							var fpGashaList = tempList.Where(x => x.TabId == 1).Where(x => x.Type == 1).Where(x => x.HaveFreeCharge());
							foreach (var fpGasha in fpGashaList)
							{
								UniqueComponent<gv>.Instance.FreeFpGashaList = UniqueComponent<gv>.Instance.GashaDataList.Where(x => x.Id == fpGasha.Id).FirstOrDefault ();
								UniqueComponent<gv>.Instance.NextFreeGashaChargeTime = GashaUtils.GetNextFreeChargeTime (fpGasha, UniqueComponent<gv>.Instance.FreeFpGashaList);
								break;
							}

							// Runs only after grouping and after gashaDischargeGroupList is set,
							// because addChild passes both to each node.
							StartCoroutine (createItem ());
						}
					});

					// Runs as soon as the master wait is scheduled, so badges can appear before
					// the nodes are built.
					setBatchsActive(true);
				}
			};

			reciever.OnGashaGetListFailed = delegate (string errorCode)
			{
				if (Methods.IsDestroyedObject(this) == false)
				{
					Bellero.Yatagarasu.Navigator.GoToPrevious();
				}
			};
				
			RequestHelper.GashaGetList(reciever, new NoviceCheckTutorialRequestOption());
		}

		void Update()
		{
			updateNodeDisplay();
		}

		/// <summary>
		/// Unlike the Start callback, this path stores the response and history but does not merge
		/// GashaDataList.
		/// </summary>
		IEnumerator RequestGashaGetList()
		{
			wait = true;
			RequestHelper.GashaGetList(this, new NoviceCheckTutorialRequestOption());
			while (wait)
			{
				yield return null;
			}
		}

		public void OnGashaGetList(GashaGetListResponse response)
		{
			gashaGetListResponse = response;
			UniqueComponent<gv>.Instance.GashaHistory.Clear ();
			UniqueComponent<gv>.Instance.GashaHistory.AddRange (response.GashaHistory);
			wait = false;
		}

		public void OnGashaGetListFailed(string errorCode)
		{
			Bellero.Yatagarasu.Navigator.GoToPrevious();
			wait = false;
		}

		IEnumerator RequestGetGashaList()
		{
			wait = true;
			// The parsed-list request takes the ids as strings, built from every entry in
			// GashaDataList.
			List<string> idList = new List<string>();
			foreach (var gasha in UniqueComponent<gv>.Instance.GashaDataList)
			{
				idList.Add(gasha.Id.ToString());
			}
			RequestHelper.GetParsedGashaList(this, idList);
			while (wait)
			{
				yield return null;
			}
		}

		public void OnGetParsedGashaList(List<ParsedGasha> list)
		{
			// Sorts the incoming list by ascending GroupNo before it is bucketed.
			list.Sort(delegate (ParsedGasha a, ParsedGasha b)
			{
				return (int)(a.GroupNo - b.GroupNo);
			});

			foreach (var data in list)
			{
				// グループ分け
				if (!gashaGroup.ContainsKey((int)data.GroupNo))
				{
					gashaGroup.Add((int)data.GroupNo, new List<ParsedGasha>());
				}
				gashaGroup[(int)data.GroupNo].Add(data);
			}
			// 表示順情報の取得
			foreach (var data in gashaGroup)
			{
				data.Value.Sort(delegate (ParsedGasha a, ParsedGasha b)
				{
					// Orders by Priority, then by Id when priorities tie. For example, two entries
					// with Priority 2 and Ids 10 and 7 end up as 7, then 10.
					return (int)((a.Priority - b.Priority == 0) ? a.Id - b.Id : a.Priority - b.Priority);
				});
			}

			wait = false;
		}

		IEnumerator RequestGetGhashaDischargeGroupList()
		{
			wait = true;
			RequestHelper.GetParsedGashaDischargeGroupList (this, null);
			while (wait)
			{
				yield return null;
			}
		}

		public void OnGetParsedGashaDischargeGroupList(List<ParsedGashaDischargeGroup> list)
		{
			gashaDischargeGroupList = list;
			wait = false;
		}

		IEnumerator createItem()
		{
			// The gasha to reopen is SelectedGasha's id when one is set, otherwise
			// gv.currentGashaId.
			long currentGashaId = UniqueComponent<gv>.Instance.SelectedGasha == null ? UniqueComponent<gv>.Instance.currentGashaId : UniqueComponent<gv>.Instance.SelectedGasha.Id;
			// This local shadows the field and holds a node index within a tab, not a tab value.
			var selectedGashaTab = 0;

			equipmentIndex = 0;
			unitIndex = 0;
			specialIndex = 0;

			var destGashaTab = Constant.Gasha.GashaTab.Unit_Tab;
			var gashaGroups = gashaGroup.Values.ToList();
			// Groups are ordered by their first entry, which is already the lowest Priority/Id
			// entry in each list. Every list has at least one entry, because a list is only
			// created just before an entry is added.
			gashaGroups.Sort(delegate (List<ParsedGasha> a, List<ParsedGasha> b)
			{
				return (int)((a[0].Priority - b[0].Priority == 0) ? a[0].Id - b[0].Id : a[0].Priority - b[0].Priority);
			});

			foreach(var gashaGroup in gashaGroups)
			{
				// The first entry's TabId decides the tab. A group matching no tab gets no node.
				if (gashaGroup[0].TabId == (int) Constant.Gasha.GashaTab.Unit_Tab)
				{
					addChild(UnitScrollView, UnitGrid.gameObject, unitIndex, gashaGroup);
					++unitIndex;
				}

				if (gashaGroup[0].TabId == (int) Constant.Gasha.GashaTab.Equipment_Tab)
				{
					addChild(EquipmentScrollView, EquipmentGrid.gameObject, equipmentIndex, gashaGroup);
					++equipmentIndex;
				}

				if (gashaGroup[0].TabId == (int) Constant.Gasha.GashaTab.Special_Tab)
				{
					addChild(SpecialScrollView, SpecialGrid.gameObject, specialIndex, gashaGroup);
					++specialIndex;
				}

				// When this group contains the gasha to reopen, the tab and the index of the node
				// just added are recorded. For example, on the third unit group unitIndex is 3
				// after the increment, so the index is 2. A later match overwrites an earlier one.
				// With no match the tab stays Unit_Tab and the index stays 0.
				var selectGasha = gashaGroup.Find(x => x.Id == currentGashaId);
				if (selectGasha != null)
				{
					destGashaTab = (Constant.Gasha.GashaTab)selectGasha.TabId;
					switch (destGashaTab)
					{
						case Constant.Gasha.GashaTab.Unit_Tab: selectedGashaTab = unitIndex - 1; break;
						case Constant.Gasha.GashaTab.Equipment_Tab: selectedGashaTab = equipmentIndex - 1; break;
						case Constant.Gasha.GashaTab.Special_Tab: selectedGashaTab = specialIndex - 1; break;
					}
				}
			}
			this.selectedGashaTab = destGashaTab;

			// Only the selected tab keeps the found index, and the other tabs start at 0.
			this.unitIndex = (this.selectedGashaTab == Constant.Gasha.GashaTab.Unit_Tab) ? selectedGashaTab : 0;
			this.equipmentIndex = (this.selectedGashaTab == Constant.Gasha.GashaTab.Equipment_Tab) ? selectedGashaTab : 0;
			this.specialIndex = (this.selectedGashaTab == Constant.Gasha.GashaTab.Special_Tab) ? selectedGashaTab : 0;

			var toggle = gashaTabs.Find(x => x.Type == this.selectedGashaTab);
			if (toggle != null)
			{
				toggle.Target.value = true;
			}

			var special = gashaTabs.Find(x => x.Type == Constant.Gasha.GashaTab.Special_Tab);
			if (special != null)
			{
				special.Target.gameObject.SetActive(SpecialGrid.transform.childCount > 0);
			}

			// maxIndex is the child count minus one, so an empty grid gets -1.
			unitWrap.maxIndex = UnitGrid.GetChildList().Count - 1;
			unitWrap.SortBasedOnScrollMovement();
			equipmentWrap.maxIndex = EquipmentGrid.GetChildList().Count - 1;
			equipmentWrap.SortBasedOnScrollMovement();
			specialWrap.maxIndex = SpecialGrid.GetChildList().Count - 1;
			specialWrap.SortBasedOnScrollMovement();

			// All pagers are switched off here, and Change switches the selected one back on.
			UnitPager.SetActive(false);
			EquipmentPager.SetActive(false);
			SpecialPager.SetActive(false);

			// The stored id is cleared so it is not reused on the next visit unless it is set
			// again.
			UniqueComponent<gv>.Instance.currentGashaId = 0;
			Change(this.selectedGashaTab);
			yield break;
		}

		void addChild(UIScrollView sv, GameObject grid, int index, List<ParsedGasha> gashaList)
		{
			// Each node gets its own particle effect instance, parented under effectParent at the
			// origin with unit scale.
			var effect = Instantiate(refParticle);
			effect.transform.SetParent(effectParent.transform);
			effect.transform.localPosition = Vector3.zero;
			effect.transform.localScale = new Vector3(1, 1, 1);
			var effectController = effect.GetComponent<GashaEffectController>();

			var newNode = NGUITools.AddChild(grid, nodePrefab);
			// Nodes are named by their per-tab index, so each grid has its own "0", "1", and so
			// on.
			newNode.name = index.ToString();
			// Needs gashaGetListResponse to be already set, since it reads the currency and URL
			// from it.
			newNode.GetComponent<UIGashaNode>().initialize(gashaList, UniqueComponent<gv>.Instance.GashaDataList, gashaGetListResponse.UserCurrency, gashaGetListResponse.Url, gashaConfirmBox, gashaDischargeGroupList, WhiteFade, modelRoot, effectController, sv.GetComponent<UIPanel>());
		}

		void updateNodeDisplay()
		{
			updateCenteredNodeDisplay(UnitScrollView, UnitGrid);
			updateCenteredNodeDisplay(EquipmentScrollView, EquipmentGrid);
			updateCenteredNodeDisplay(SpecialScrollView, SpecialGrid);
		}

		void updateCenteredNodeDisplay(UIScrollView scrollView, UIGrid grid)
		{
			if (scrollView.panel != null)
			{
				Vector2 clipOffset = scrollView.panel.clipOffset;
				Vector4 baseClipRegion = scrollView.panel.baseClipRegion;
				var childrens = grid.GetChildList();
				foreach (var child in childrens)
				{
					var nodeComponent = child.GetComponent<UIGashaNode>();
					if (nodeComponent != null)
					{
						// A node is current when its horizontal distance from the clip centre is
						// at most half the clip width. For example, with a width of 800, a node at
						// x 350 and an offset of 0, 350² ≤ 400² is true. Comparing squares avoids
						// taking an absolute value.
						nodeComponent.Current = Mathf.Pow(child.localPosition.x - clipOffset.x, 2) <= Mathf.Pow(baseClipRegion.z * 0.5f, 2);
					}
				}
			}
		}

		/// <summary>
		/// Enabling also initializes each UINewAnnounceBatch and refreshes it. Disabling only hides
		/// the objects.
		/// </summary>
		void setBatchsActive( bool enable ){
			foreach( var o in batchObjects ){
				o.SetActive( enable );

				if( enable ){
					UINewAnnounceBatch batch = o.GetComponent<UINewAnnounceBatch>();
					if( batch != null){
						batch.Initialize();
						batch.UpdateBatch();
					}
				}
			}
		}

		public void Change(Constant.Gasha.GashaTab gashaTab)
		{
			selectedGashaTab = gashaTab;

			EquipmentashaParent.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Equipment_Tab);
			UnitGashaParent.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Unit_Tab);
			SpecialGashaParent.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Special_Tab);

			EquipmentPager.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Equipment_Tab);
			UnitPager.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Unit_Tab);
			SpecialPager.SetActive(selectedGashaTab == Constant.Gasha.GashaTab.Special_Tab);

			UIPager pager = null;
			switch (selectedGashaTab)
			{
			case Constant.Gasha.GashaTab.Unit_Tab:
				pager = UnitPager.GetComponent<UIPager>();
				break;
			case Constant.Gasha.GashaTab.Equipment_Tab:
				pager = EquipmentPager.GetComponent<UIPager>();
				break;
			case Constant.Gasha.GashaTab.Special_Tab:
				pager = SpecialPager.GetComponent<UIPager>();
				break;
			}
			// Centring continues only when the selected tab has a pager and that pager's MaxNum is
			// 0.
			if (pager == null || pager.MaxNum != 0)
			{
				return;
			}

			UICenterOnChild center = null;
			int index = 0;
			switch (selectedGashaTab)
			{
			case Constant.Gasha.GashaTab.Unit_Tab:
				index = this.unitIndex;
				center = UnitGashaParent.GetComponentInChildren<UICenterOnChild>();
				break;
			case Constant.Gasha.GashaTab.Equipment_Tab:
				index = this.equipmentIndex;
				center = EquipmentashaParent.GetComponentInChildren<UICenterOnChild>();
				break;
			case Constant.Gasha.GashaTab.Special_Tab:
				index = this.specialIndex;
				center = SpecialGashaParent.GetComponentInChildren<UICenterOnChild>();
				break;
			}
			if (center != null)
			{
				// The spring strength is raised to 1000 and onCenter is wrapped once. The first
				// centring event restores both values, then moves the pager to the index captured
				// when Change was called.
				var callback = center.onCenter;
				var springStrength = center.springStrength;
				center.springStrength = 1000.0f;
				center.onCenter = (GameObject centeredObject) =>
				{
					center.onCenter = callback;
					center.springStrength = springStrength;
					StartCoroutine(changePagerRoutine(pager, index));
				};
			}
		}

		IEnumerator changePagerRoutine(UIPager pager, int index)
		{
			// Waits one frame before calling SetCenter.
			yield return null;
			pager.SetCenter(index);
		}

		void resetScrollView(UIGrid grid, UIScrollView scrollview, long num, long max)
		{
			// The scroll position is applied only after the grid repositions. The drag amount is
			// cellWidth × num / max, or 0 when max ≤ 0. For example, with cellWidth 200, num 1 and
			// max 4, the amount is 50.
			grid.onReposition = () =>
			{
				var scroll = (max <= 0) ? 0.0f : grid.cellWidth * ((float)num / (float)max);
				scrollview.ResetPosition();
				scrollview.SetDragAmount(scroll, 0, false);
				scrollview.UpdateScrollbars(true/*recalculateBounds*/);
			};
			grid.repositionNow = true;
		}

		/// <summary>
		/// ユニットガシャボタンが押された
		/// </summary>
		public void OnClick_UnitButton()
		{
			Change(Constant.Gasha.GashaTab.Unit_Tab);
		}

		/// <summary>
		/// 装備ガシャボタンが押された
		/// </summary>
		public void OnClick_EquipmentButton()
		{
			Change(Constant.Gasha.GashaTab.Equipment_Tab);
		}

		/// <summary>
		/// レアガシャボタンが押された
		/// </summary>
		public void OnClick_SpecialButton()
		{
			Change(Constant.Gasha.GashaTab.Special_Tab);
		}

		/// <summary>
		/// ショップに移動を押された
		/// </summary>
		public void OnClick_ShopButton()
		{
			//// MAチェック
			MaintenanceStatus.CheckModuleStatus(ModuleType.Shop, delegate(ModuleType type)
			{
				Bellero.Yatagarasu.Navigator.Navigate("Shop");

			}, null);
		}

		//Modal History Open
		public void OnClick_HistoryButton()
		{
			GashaHistoryPopup.Open ();
		}

		public void OnClick_LawButton()
		{
			UIWebViewWindow.Instance.Open("/web/html/a/legal.html");
		}

		/// <summary>
		/// Adapts the list listener interface to two delegate fields. A delegate left null makes
		/// that callback do nothing.
		/// </summary>
		public class GashaListReciever : GashaGetListListener.IEventListener
		{
			public System.Action<GashaGetListResponse> OnGashaGetList = null;
			public System.Action<string> OnGashaGetListFailed = null;

			void GashaGetListListener.IEventListener.OnGashaGetList(GashaGetListResponse response) { if (this.OnGashaGetList != null) this.OnGashaGetList(response); }
			void GashaGetListListener.IEventListener.OnGashaGetListFailed(string errorCode) { if (this.OnGashaGetListFailed != null) this.OnGashaGetListFailed(errorCode); }
		}
	}
}
