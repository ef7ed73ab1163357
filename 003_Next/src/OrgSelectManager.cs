/*
 * Base for scrollable selection screens built on OrganizeManager. It holds the list prefabs,
 * scroll view parts and thumbnail list, defines bit-flag filters and sort keys, and runs the
 * sort-settings popup. Opening the popup hides the wrap content. Confirming closes the popup,
 * shows the content again and starts the overridable SortOrderChange coroutine. Cancelling resets
 * the CFilter toggles and closes without starting it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
	public class OrgSelectManager : OrganizeManager
	{	
		public GameObject SortSetting;
		[SerializeField]
		protected UIPopupBase sortPopupDlg = null;

		protected UIScrollView	scView = null;

		[SerializeField] protected UIWrapContent WrapContent = null;
		[SerializeField] protected UISlider	scrBar = null;

		public GameObject prefabPage = null;	// ブックプレハブ
		public GameObject prefabItem = null;	// アイテムプレハブ
		public GameObject prefabRibbon = null;	// リボン
		[SerializeField] protected GameObject prefabNew;	// New!プレハブ

		public ThumbnailItemCtrl thumbMostRare = null; // 射程1位サムネ

		[SerializeField] protected UILabel	lblPosession;

		/// <summary>
		/// Each value is a single bit, so filters combine with |. The ALL members are masks over a
		/// whole group; for example, ALLWEAPON is 31.
		/// </summary>
		public	enum eFilterBy : int
		{
//			武器　1,2,4,8,16
			LargeSword = 1,
			TwinSword = 1 << 1,
			Noroitsue = 1 << 2,
			Bayonet = 1 << 3,
			Scythe = 1 << 4,
//			属性　32,64,128,256,512
			Fire = 1 << 5,
			Water = 1 << 6,
			Tree = 1 << 7,
			Light = 1 << 8,
			Darkness = 1 << 9,
//			装備　1024,2048,4096,8192
			UpperArmour = 1 << 10,
			LowerArmour = 1 << 11,
			HeadArmour = 1 << 12,
			BackArmour = 1 << 13,
//			レア度　16384,32768,65536,131072
			N = 1 << 14,
			R = 1 << 15,
			SR = 1 << 16,
			XR = 1 << 17,
			Chara = 1 << 18,
			Assist = 1 << 19,
			Max = 1 << 24,
			ALLWEAPON	= LargeSword | TwinSword | Noroitsue | Bayonet | Scythe,
			ALLATRIB	= Fire | Water | Tree | Light | Darkness,
			ALLARMOR	= UpperArmour | LowerArmour | HeadArmour | BackArmour,
			ALLRARE		= N | R | SR | XR
		};
		/// <summary>
		/// Max is 9, yet MgcDef and Agl are numbered 10 and 11, after it.
		/// </summary>
		public enum eSortOrderBy : int
		{
			Level	= 0,	// レベル
			Get		= 1,	// 取得時間
			Rarity	= 2,	// レア度
			Atk		= 3,	// 物理攻撃
			PhysDef	= 4,	// 物理防御
			HP		= 5,	// 生命力
			ID		= 6,	// ID
			InEquipedOrCost = 7,// 装備済みかどうか
			Favorites = 8,	// お気に入り
			Max		= 9,
			MgcDef	= 10,	// 魔法防御
			Agl		= 11	// 敏捷
		};


		protected List<UnityEngine.Transform> childGrids = new List<Transform>();
		protected List<ThumbnailItemCtrl> ticList = new List<ThumbnailItemCtrl>();	// ミニフィットサムネリスト

		protected eFilterBy	filterBackup = (eFilterBy)0;
		protected eSortOrderBy sortOrderByBackup = 0;
		protected bool isAscendingBackup = false;
		
		protected bool bChangeSortOrder = false;	// 注：今は仕様変更に伴い使用してないが、残しておいて良いと思われる。




		protected bool clickFlag = false;	// ドラッグしたらつきっぱなしになり、2回目ではずれる

		protected System.DateTime lastViewed = System.DateTime.Now;


		public virtual void OnOpenSortSettingsTap( )
		{
			SortSetting.SetActive(true);

			sortPopupDlg.PopupOpen();
			if (WrapContent != null )
			{
				WrapContent.gameObject.SetActive (false);
			}
		}
		
		public virtual void onCloseSortSettingsTap()
		{
			sortPopupDlg.PopupClose();
			if (WrapContent != null )
			{
				WrapContent.gameObject.SetActive (true);
			}
			StartCoroutine(SortOrderChange());
		}
		public virtual void onCancelSortSettingsTap()
		{
			// GetComponentsInChildren skips inactive objects by default, so only CFilters that are
			// active under SortSetting are reset.
			CFilter[] fList = SortSetting.GetComponentsInChildren<CFilter>();
			foreach (var f in fList )
			{
				f.setToggle();
			}

			sortPopupDlg.PopupClose();
			if (WrapContent != null )
			{
				WrapContent.gameObject.SetActive (true);
			}
		}

		/// <summary>
		/// The base version only waits one frame.
		/// </summary>
		protected virtual IEnumerator	SortOrderChange(){
			yield return null;
		}
	}
}
