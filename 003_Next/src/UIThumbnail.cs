/*
 * Records what a thumbnail shows as a pair: a ThumbnailKind and an optional master object. The
 * shown name is derived from that pair. Each public setter hands its kind and argument to Show,
 * which also turns the icon on. The currency-like kinds carry no object and take their name from
 * MenuHelper by object type. Awake must have run, or itemIcon be assigned, before any setter is
 * called.
 */
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Thumbnail of a reward or an owned thing: a unit, equipment, an item or one of the
	/// currencies. It keeps what it shows (Kind, Data) and shows its icon. Made by code, it builds its icon.
	/// </summary>
	public class UIThumbnail : MyMonoBehaviour
	{
		public enum ThumbnailKind
		{
			/// <summary>
			/// This is the default of Kind, so a thumbnail that no setter has touched gives an
			/// empty GiftName.
			/// </summary>
			None,
			Item,
			Equipment,
			Unit,
			Money,
			ArenaMedal,
			Coin,
			FriendPoint,
			EventPoint,
			SoulPiece,
			ArmPiece,
			Title,
			Stamp,
		}

		/// <summary>
		/// Built as an empty child texture in Awake when the inspector leaves it unassigned.
		/// </summary>
		[SerializeField] protected UITexture itemIcon;

		public ThumbnailKind Kind { get; private set; }
		public object Data { get; private set; }

		protected virtual void Awake()
		{
			if (itemIcon == null) itemIcon = NGUITools.AddChild(gameObject, null).AddComponent<UITexture>();
		}

		/// <summary>
		/// Kind and Data are written only here, and together, which keeps the casts in GiftName
		/// matched to the object each setter stored.
		/// </summary>
		void Show(ThumbnailKind kind, object data)
		{
			Kind = kind;
			Data = data;
			itemIcon.gameObject.SetActive(true);
		}

		/// <summary>
		/// The setters are virtual, so a derived thumbnail can extend them while still recording
		/// the pair.
		/// </summary>
		public virtual void SetItemData(Model.Master.ParsedItem data) { Show(ThumbnailKind.Item, data); }
		public virtual void SetEquipmentData(Model.Master.ParsedEquipment data) { Show(ThumbnailKind.Equipment, data); }
		public virtual void SetUnitData(Model.Master.ParsedCharacterForm data) { Show(ThumbnailKind.Unit, data); }
		public virtual void SetMoneyData() { Show(ThumbnailKind.Money, null); }
		public virtual void SetArenaMedalData() { Show(ThumbnailKind.ArenaMedal, null); }
		public virtual void SetCoinData() { Show(ThumbnailKind.Coin, null); }
		public virtual void SetFriendPointData() { Show(ThumbnailKind.FriendPoint, null); }
		public virtual void SetEventPointData(Model.Master.ParsedEventPoint data) { Show(ThumbnailKind.EventPoint, data); }
		public virtual void SetSoulPieceData() { Show(ThumbnailKind.SoulPiece, null); }
		public virtual void SetArmPieceData() { Show(ThumbnailKind.ArmPiece, null); }
		public virtual void SetTitleData(Model.Master.ParsedTitle data) { Show(ThumbnailKind.Title, data); }
		public virtual void SetStampData(Model.Master.ParsedChatStamp data) { Show(ThumbnailKind.Stamp, data); }

		/// <summary>The name of what it shows, as the reward texts show it.</summary>
		public string GiftName
		{
			get
			{
				switch (Kind)
				{
					// Each cast expects the setter to have been given an object; with a null one,
					// reading Name throws.
					case ThumbnailKind.Item: return ((Model.Master.ParsedItem)Data).Name;
					case ThumbnailKind.Equipment: return ((Model.Master.ParsedEquipment)Data).Name;
					case ThumbnailKind.Unit: return ((Model.Master.ParsedCharacterForm)Data).Name;
					case ThumbnailKind.Title: return ((Model.Master.ParsedTitle)Data).Name;
					case ThumbnailKind.Stamp: return ((Model.Master.ParsedChatStamp)Data).Name;
					case ThumbnailKind.EventPoint: return ((Model.Master.ParsedEventPoint)Data).Name;
					// Money is named as TYPE_GOLD, and Coin as TYPE_CURRENCY.
					case ThumbnailKind.Money: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_GOLD);
					case ThumbnailKind.Coin: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_CURRENCY);
					case ThumbnailKind.FriendPoint: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_FRIEND_POINT);
					case ThumbnailKind.ArenaMedal: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_ARENA_MEDAL);
					case ThumbnailKind.SoulPiece: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_SOUL_PIECE);
					case ThumbnailKind.ArmPiece: return MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_ARM_PIECE);
					default: return string.Empty;
				}
			}
		}
	}
}
