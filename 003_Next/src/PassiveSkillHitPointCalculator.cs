/*
 * Works out battle stats for single units and for the player party. PassiveSkillHitPointCalculator
 * turns a unit's passive hit point boosts into a new maximum HP. BattlePartyStatus adds equipment,
 * drain data and support members' stats onto each CharacterStatus, then folds the main units'
 * maximum HP and defense into one party pool that IsDying reads. For the player side,
 * SetPartyStatus(List<PlayerCtrl>...) calls the status-list overload, which applies the passive HP
 * result and builds the pool and defense; a resumed battle's saved hit point can then replace the
 * pool before it is published to BattleViewData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Next
{
    public static class PassiveSkillHitPointCalculator
    {
        /// <summary>
        /// 所持パッシブスキル全体から耐久増加量を計算する.
        /// </summary>
        /// <param name="target">Target.</param>
        public static int CalcIncreasedHitPoint(CharacterCtrl target)
        {
            return CalcIncreasedHitPoint(target.Status, target.EnemyProperty);
        }
        /// <summary>
        /// キャラクターのステータスおよびエネミー耐性から耐久を計算する.
        /// </summary>
        /// <returns>The increased hit point.</returns>
        /// <param name="status">Status.</param>
        /// <param name="property">Property.</param>
        public static int CalcIncreasedHitPoint(CharacterStatus status, WaveEnemyProperty property)
        {
            // 増加比率を計算する.
            float ratio = DamageCalculator.CorrectRatioAmountToMultiply(
                PassiveSkillUtility.GetSumOfPassiveSkillRatioAmount(status, property, Constant.EnchantType.PassiveIncreaseHitPoint, Constant.EnchantType.None, true)
                )
            * DamageCalculator.CorrectRatioAmountToMultiply(
                PassiveSkillUtility.GetSumOfPassiveSkillRatioAmount(status, property, Constant.EnchantType.PassiveIncreaseHitPoint, Constant.EnchantType.None, false)
            );
            // 加算比率を計算する.
            float amount =
                PassiveSkillUtility.GetSumOfPassiveSkillFixedAmount(status, property, Constant.EnchantType.PassiveIncreaseHitPoint, Constant.EnchantType.None, true)
                + PassiveSkillUtility.GetSumOfPassiveSkillFixedAmount(status, property, Constant.EnchantType.PassiveIncreaseHitPoint, Constant.EnchantType.None, false);
            // 耐久の最大値に乗算する.
            return (int)((float)status.HP.MaxValue * ratio + amount);
        }
    }

	/// <summary>
	/// パーティーのステータス
	/// </summary>
	public class BattlePartyStatus
    {
        public enum StatusType
        {
            Atk,
            Def,
            Speed,
            HP
        }

        private BattlePoint hitPoint;
		/// <summary>
		/// Given a value only by the status-list SetPartyStatus; Defense reads and writes through
		/// it.
		/// </summary>
		private Next.AntiCheatSystem.CheckedValue defense;
        private int additionalDefense;
        /// <summary>
        /// Counts as dying both when no pool has been set yet and when the pool is at or below
        /// zero.
        /// </summary>
        public bool IsDying
        {
            get
            {
                if (null==HitPoint)
                {
                    return true;
                }
                return HitPoint.Value<=0;
            }
        }

		private float premiumExpRate;
		private float premiumGoldRate;

        public BattlePoint HitPoint
        {
            get
            {
                return hitPoint;
            }
            set
            {
                hitPoint = value;
            }
        }

        public int Defense
        {
            get
            {
                return defense.Value;
            }
            set
            {
                defense.Value = value;
            }
        }

        public int AdditionalDefense
        {
            get
            {
                return additionalDefense;
            }
            set
            {
                additionalDefense = value;
            }
        }

        public float PremiumExpRate
        {
            get
            {
                return premiumExpRate;
            }
            set
            {
                premiumExpRate = value;
            }
        }

        public float PremiumGoldRate
        {
            get
            {
                return premiumGoldRate;
            }
            set
            {
                premiumGoldRate = value;
            }
        }

		/// <summary>
		/// サポートステータスのバトル用ステ―タスを返します
		/// </summary>
		/// <returns>The status.</returns>
		/// <param name="type">Type.</param>
		/// <param name="supportStatus">Support status.</param>
		/// <param name="rate">サポートステータスから加算する際のレート</param>
		public static int GetStatus(StatusType type, List<CharacterStatus> supportStatus, double rate)
		{
			// Sums stat times rate across the supports, truncating each member's share separately:
			// with rate 0.1 and supports of 105 and 99 HP, the result is 10 + 9 = 19, not 20. An
			// empty list gives 0.
			int ret = 0;
			for (int i = 0; i < supportStatus.Count; ++i)
			{
				switch (type)
				{
				case StatusType.HP:
					ret += (int)(supportStatus[i].HP.MaxValue * rate);
					break;
				case StatusType.Atk:
					ret += (int)(supportStatus[i].Power * rate);
					break;
				case StatusType.Def:
                    ret += (int)(supportStatus[i].Defense * rate);
                    break;

                case StatusType.Speed:
					ret += (int)(supportStatus[i].Speed * rate);
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// バトルステータスに装備品ステータスを加算します。
		/// </summary>
		/// <param name="status">Status.</param>
		public static void SetEquipedCharacterStatus(CharacterStatus status)
		{
			// Sums the weapon and four armor slots for each stat. HP raises both current and
			// maximum, and each call adds again, so running it twice on one status counts the
			// equipment twice.
			int hp = status.WeaponStatus.Hp;
			hp += status.BottomArmorStatus.Hp;
			hp += status.TopArmorStatus.Hp;
			hp += status.HeadArmorStatus.Hp;
			hp += status.BackArmorStatus.Hp;

			int atk = status.WeaponStatus.Atk;
			atk += status.BottomArmorStatus.Atk;
			atk += status.TopArmorStatus.Atk;
			atk += status.HeadArmorStatus.Atk;
			atk += status.BackArmorStatus.Atk;

			int def = status.WeaponStatus.Def;
			def += status.BottomArmorStatus.Def;
			def += status.TopArmorStatus.Def;
			def += status.HeadArmorStatus.Def;
			def += status.BackArmorStatus.Def;

			int speed = status.WeaponStatus.Speed;
			speed += status.BottomArmorStatus.Speed;
			speed += status.TopArmorStatus.Speed;
			speed += status.HeadArmorStatus.Speed;
			speed += status.BackArmorStatus.Speed;

			status.HP.Value += hp;
			status.HP.MaxValue += hp;
			status.Power += atk;
			status.Defense += def;
			status.Speed += speed;
		}
		/// <summary>
		/// Raises max HP by the drain amount and resets current and default HP to the new maximum.
		/// Attack is scaled by a per-weapon growth rate from the constants table, which stays 1 for
		/// any other weapon type; e.g. drain Atk 100 at rate 1.25 adds 125. Defense and speed are
		/// added unscaled.
		/// </summary>
		public static void SetPlayerStatus(PlayerCtrl character,BattleDataDrain dataDrain)
        {
			// プレイヤーステータス
			character.Status.HP.MaxValue += dataDrain.Hp;
			character.Status.HP.Value = character.Status.HP.MaxValue;
			character.Status.HP.DefaultValue = character.Status.HP.MaxValue;

            double BattleGodBonus = 1d;


            switch (character.Status.Weapon)
            {
                case Constant.WeaponType.Heavy:
                    BattleGodBonus = Tables.ConstantProperty.Instance.GetDouble("BATTLE_HEAVY_GOD_ATTACKGROWTH_RATE");
                    break;
                case Constant.WeaponType.Light:
                    BattleGodBonus = Tables.ConstantProperty.Instance.GetDouble("BATTLE_LIGHT_GOD_ATTACKGROWTH_RATE");
                    break;
                case Constant.WeaponType.Magic:
                    BattleGodBonus = Tables.ConstantProperty.Instance.GetDouble("BATTLE_MAGIC_GOD_ATTACKGROWTH_RATE");
                    break;
            }


            character.Status.Power	  += (int)(dataDrain.Atk * BattleGodBonus);
			character.Status.Defense += dataDrain.Def;
			character.Status.Speed   += dataDrain.Speed;
        }

        /// <summary>
        /// Fills BattleViewData's status and transform arrays by unit index, so those arrays need
        /// at least mainUnits.Count slots. The status-list overload then builds the pool. A hit
        /// point saved by the battle resumer replaces it, and BattlePoint(0) is used only if
        /// HitPoint is still null, before the pool is published and the view is flagged as set up.
        /// </summary>
        public void SetPartyStatus(List<PlayerCtrl> mainUnits, List<CharacterStatus> supportStatus, double rate,bool isResumeInitialize)
		{
			List<CharacterStatus> statusList = new List<CharacterStatus>();
            // プレイヤーステータス
            for (int i = 0; i < mainUnits.Count; i++) 
			{
				statusList.Add(mainUnits[i].Status);
                BattleViewData.Instance.PlayerStatusArray [i] = mainUnits [i].Status;
                BattleViewData.Instance.PlayerModelTransArray [i] = mainUnits[i].transform;
			}
			SetPartyStatus(statusList, supportStatus, rate, isResumeInitialize);

            BattlePoint resumeHitPoint = Resume.BattleResumer.Instance.LoadPlayerHitPoint();

            if (null != resumeHitPoint)
            {
                HitPoint = resumeHitPoint;
            }
            else if (null == HitPoint)
			{
				HitPoint = new BattlePoint(0);
			}

            BattleViewData.Instance.PlayerHitPoint = HitPoint;
            BattleViewData.Instance.IsSetupPlayerStatus = true;
		}
		
		
		/// <summary>
		/// Same per-unit steps as the status-list overload, but each enemy's property is passed to
		/// the passive HP calculation, and no party pool or defense is built.
		/// </summary>
		public void SetArenaEnemyPartyStatus(List<CharacterCtrl> mainUnits, List<CharacterStatus> supportStatus, double rate, bool isResumeInitialize)
		{
			int atk = GetStatus(StatusType.Atk, supportStatus, rate);
			int def = GetStatus(StatusType.Def, supportStatus, rate);
			int hp = GetStatus(StatusType.HP, supportStatus, rate);
			
			for (int i = 0; i < mainUnits.Count; i++) 
			{
				CharacterStatus status = mainUnits[i].Status;
				WaveEnemyProperty property = mainUnits[i].EnemyProperty;
				// Support HP is added before the passive calculation, which reads the raised
				// maximum, so the passive ratio also scales the support share. In arena history or
				// on resume, the calculation is skipped and the maximum keeps only the support
				// addition.
				status.HP.MaxValue += hp;
				if (false==BattleOptionSetting.Instance.IsArenaHistory && false == isResumeInitialize)
				{
					status.HP.MaxValue = PassiveSkillHitPointCalculator.CalcIncreasedHitPoint(status, property);
				}
				// Current and default HP are reset to the final maximum, so any earlier damage to
				// this status is discarded.
				status.HP.Value = status.HP.MaxValue;				
				status.HP.DefaultValue = status.HP.MaxValue;
				status.Power += atk;
				status.Defense += def;
			}
		}
		
		/// <summary>
		/// The supports' attack, defense and HP, each scaled by rate, are added in full to every
		/// main unit rather than split among them; speed is left unchanged.
		/// </summary>
		public void SetPartyStatus(List<CharacterStatus> mainUnits, List<CharacterStatus> supportStatus, double rate, bool isResumeInitialize)
		{
			int atk = GetStatus(StatusType.Atk, supportStatus, rate);
			int def = GetStatus(StatusType.Def, supportStatus, rate);
			int hp = GetStatus(StatusType.HP, supportStatus, rate);
			
			for (int i = 0; i < mainUnits.Count; i++) 
			{
				CharacterStatus status = mainUnits[i];
				status.HP.MaxValue += hp;
				if (false==BattleOptionSetting.Instance.IsArenaHistory && false == isResumeInitialize) {
					status.HP.MaxValue = PassiveSkillHitPointCalculator.CalcIncreasedHitPoint(status, null);
				}
				status.HP.Value = status.HP.MaxValue;				
				status.HP.DefaultValue = status.HP.MaxValue;
				status.Power += atk;
				status.Defense += def;
			}

			// パーティとして耐久を設定する
			
			int hitpoint = 0;
			int defence = 0;
            int addDef = 0;
			// Builds the party pool: the sum of every main unit's final maximum HP becomes both
			// values of a new BattlePoint, e.g. units of 1000 and 1500 give 2500. Defense and
			// additional defense are summed the same way, and with no main units everything is 0.
			for (int i = 0; i < mainUnits.Count; i++) 
			{
				hitpoint += mainUnits[i].HP.MaxValue;
				defence += mainUnits[i].Defense;
                addDef += mainUnits[i].AdditionalDefense;
			}
            AdditionalDefense = addDef;
			HitPoint = new BattlePoint(hitpoint, hitpoint);
			defense = new Next.AntiCheatSystem.CheckedValue(defence);
		}

		public void DebugSetHitPointCheatingValue(int value)
		{

		}

		public void DebugSetDefenseCheatingValue(int value)
		{

		}
	}
}
