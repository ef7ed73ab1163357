/*
 * Watches a character's enchant list each frame. It notifies, with the stored transform, for each
 * enchant that is new or whose amount changed since the previous frame. Update first compares the
 * current list with the per-type snapshot taken last frame, and only then rebuilds the snapshot.
 * Reversing that order would compare each enchant with itself and never notify. Update does
 * nothing until Initialize has set a status.
 */
using Next.BattleViewUtility;
using UnityEngine;

namespace Next
{
	public class CharacterEnchantObserver
	{
		public delegate void EnchantNotify(CharacterEnchant Enchant, Transform EnchantTrans);

		private CharacterStatus status;

		private EnchantNotify enchantNotify;

		private Transform enchantTrans;

		/// <summary>
		/// One slot per enchant type value (the values run from 0 without gaps), with the amount the
		/// enchant had when the slot was filled.
		/// </summary>
		private static readonly int EnchantTypeCount = System.Enum.GetValues(typeof(Constant.EnchantType)).Length;
		private CharacterEnchant[] enchantedList = new CharacterEnchant[EnchantTypeCount];
		private float[] enchantedAmountList = new float[EnchantTypeCount];

		public void Initialize(CharacterStatus Status, EnchantNotify Notify, Transform EnchantTrans)
		{
			this.status = Status;
			// += means a second Initialize adds another handler rather than replacing the first,
			// and every handler then runs for each notified enchant.
			this.enchantNotify += Notify;
			this.enchantTrans = EnchantTrans;
		}

		public void Update()
		{
			if (this.status == null)
			{
				return;
			}

			this.ObserveEnchantEffect(this.status);
			this.UpdateEnchantStatus(this.status);
		}

		private void ObserveEnchantEffect(CharacterStatus status)
		{
			if (status.Enchants == null)
			{
				return;
			}

			for (int i = 0; i < status.Enchants.Count; ++i)
			{
				var Enchant = status.Enchants[i];
				if (this.IsEnchantNow(Enchant))
				{
					this.enchantNotify(Enchant, this.enchantTrans);
				}
			}
		}

		///<summary>エンチャント効果が出たタイミングの判定、エフェクトを出したいのは追加したタイミングなので、
		///同じ種類で数値が変わった場合もtrueを返す</summary>
		private bool IsEnchantNow(CharacterEnchant Enchant)
		{
			// 取得
			var enchantedSameType = enchantedList[(int)Enchant.Type];
			// An empty slot means no enchant of this type existed last frame.
			if (enchantedSameType == null)
			{
				return true;
			}

			// 数値が違う場合はtrueを返す
			if (!UIWidgetExtenstions.IsEquarl(enchantedAmountList[(int)Enchant.Type], Enchant.Amount))
			{
				return true;
			}
			return false;
		}

		private void UpdateEnchantStatus(CharacterStatus status)
		{
			if (status.Enchants == null)
			{
				return;
			}

			// 初期化
			for (int i = 0; i < EnchantTypeCount; ++i)
			{
				this.enchantedList[i] = null;
			}

			// 格納
			for (int i = 0; i < status.Enchants.Count; ++i)
			{
				var Enchant = status.Enchants[i];
				// With two enchants of one type, the later one in the list fills the slot. For
				// example, amounts 5 then 8 leave 8 stored, so next frame the enchant with 5
				// differs and notifies again.
				this.enchantedList[(int)Enchant.Type] = Enchant;
				this.enchantedAmountList[(int)Enchant.Type] = Enchant.Amount;
			}
		}
	}
}
