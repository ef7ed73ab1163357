/*
 * Answers two kinds of question about status enchants. The blocking checks work as follows:
 * attacks are blocked by Paralyze, Freeze, Sleep or Flinch, GOD by the same set, and skills also
 * by Curse. The hit checks decide whether a skill effect lands. GetAdditionalEnchantRate gives a
 * base rate from the effect's conditions, passive skills adjust it, and GetElementAddRate scales
 * it. IsAlreadyEnchant then reports an overlap, and a single random roll against the rate and any
 * resist entries yields the EnchantHitType.
 */
namespace Next {

	using UnityEngine;
	using System.Linq;
	using System.Collections.Generic;
	using static Constant;

	/*
		状態異常の判定の際に使用するクラス
	*/
	public static class EnchantChecker {

		/**
	    * 攻撃が出来ない状態か(通常攻撃、スキル使用、CP回復)
	    */
	    public static bool IsNotAvailableAttack(List<CharacterEnchant> enchants)
	    {
			//行動できないものがあれば実行できないと判定
			for(int i = 0; i < enchants.Count; i++) {
				// Stops at the first blocking enchant; an empty list returns false.
				CharacterEnchant enchant = enchants[i];
				if (IsNotAvailableAttack(enchant.Type)) {
					return true;
				}
			}
	        return false;
	    }
		//バトル中にAction取る系(攻撃、スキル使用、CP回復)使った
		//ときに行動不可判定になるかどうかの判定を切り出し
		public static bool IsNotAvailableAttack(Constant.EnchantType type) {
			// Only these four types block attacks; every other type, including Curse, returns
			// false.
			if(type == Constant.EnchantType.Paralyze) { return true; }
			if(type == Constant.EnchantType.Freeze) { return true; }
			if(type == Constant.EnchantType.Sleep) { return true; }
			if(type == Constant.EnchantType.Flinch) { return true; }
			return false;
		}
		
		/**
	    * スキルが使えない状態か(通常攻撃以外の攻撃) 
	    */
		public static bool IsNotAvailableSkill(List<CharacterEnchant> enchants)
		{
	        foreach( CharacterEnchant enchant in enchants )
	        {
				if (IsNotAvailableSkill(enchant.Type)) {
					return true;
				}
	        }
	        return false;
		}
		//バトル中にスキル使った時に行動不能か判定
		public static bool IsNotAvailableSkill(Constant.EnchantType type) {
			//呪い
			if(type == Constant.EnchantType.Curse) { return true; }
			// Skill blocking is a superset of attack blocking: anything that stops an attack also
			// stops a skill.
			if(IsNotAvailableAttack(type)) { return true; }
			return false;
		}

		/**
	    * GOD使用不能状態か(通常攻撃以外の攻撃 & スキル以外の攻撃) 
	    */
		public static bool IsNotAvailableGOD(List<CharacterEnchant> enchants)
		{
	        foreach( CharacterEnchant enchant in enchants )
	        {
				if (IsNotAvailableGOD(enchant.Type)) {
					return true;
				}
			}
	        return false;
		}
		//バトル中にGOD使った時に行動不能か判定
		public static bool IsNotAvailableGOD(Constant.EnchantType type) {
			// GOD blocking uses exactly the attack-blocking set.
			if(IsNotAvailableAttack(type)) { return true; }
			return false;
		}


		/**
		 * ある状態異常がポジかネガか
		 */
		public static bool IsBuff(BattleDataSkillEffect enchant)
		{
			return IsBuff( enchant.EnchantType, enchant.EnchantValueType, enchant.EnchantValue );
		}
		public static bool IsBuff(Constant.EnchantType enchantType,Constant.ValueType valueType,float enchantAmount)
		{
			// Beneficial types count as buffs when IsPositiveEffect holds for their value, and
			// Shield, IgnoreDefense and SpecialShield invert that result. The listed ailments are
			// never buffs, and Invincible always is. Unlisted types fall back to IsPositiveEffect.
			switch (enchantType)
				{
					case Constant.EnchantType.Speed:     
					case Constant.EnchantType.Damage:            
					case Constant.EnchantType.Physical:            
					case Constant.EnchantType.Recover:           
					case Constant.EnchantType.HitPointRegeneration:   
					case Constant.EnchantType.ComboTimeExtend:        
					case Constant.EnchantType.YellDamage:          
					case Constant.EnchantType.InvalidateDisenchant:   
					case Constant.EnchantType.Provocation:            
					case Constant.EnchantType.ComboBonusDamageUp : 
						return CharacterEnchant.IsPositiveEffect(valueType, enchantAmount);         
					case Constant.EnchantType.Shield:            
					case Constant.EnchantType.IgnoreDefense:      
					case Constant.EnchantType.SpecialShield :   
						return !CharacterEnchant.IsPositiveEffect(valueType, enchantAmount);         

					case Constant.EnchantType.Poison:             
					case Constant.EnchantType.Paralyze:           
					case Constant.EnchantType.Curse:              
					case Constant.EnchantType.Sleep:              
					case Constant.EnchantType.Freeze:             
					case Constant.EnchantType.Flinch:      
					case Constant.EnchantType.Burn:       
						return false;
					case Constant.EnchantType.Invincible: 
						return true;
					default:    
						return CharacterEnchant.IsPositiveEffect(valueType, enchantAmount);                 
				}
		}


        //ターゲットのステータスが条件に合致しているかどうかの判定
        public static bool CheckTargetStatus(MultiBattleUserStatus target, BattleDataSkillEffect effect) {
            // The condition is rebuilt for each party member, tested with that member's attribute
            // and job as element and weapon and with an enemy type of Human. The first match
            // returns true; an empty party returns false.
            SkillCondition skillCondition = new SkillCondition();
            foreach (MultiBattleUserStatus.PartyMemberInformation unit in target.PartyMember) {
                //Enchantの条件をチェック
                Element element = (Element)unit.CharacterForm.AttributeId;
                WeaponType weapon = (WeaponType)unit.CharacterForm.JobId;

                skillCondition.Initialize(effect.EffectTarget, effect.AndOr);
                if (skillCondition.IsExecute(element, weapon, EnemyType.Human) == false) {
                    continue;
                }

                return true;
            }
            return false;
        }
		//状態異常が付くかどうか
		public static EnchantHitType IsAbleToTakeEnchant
			(CharacterStatus Target ,WaveEnemyProperty TargetProperty, CharacterStatus User, BattleDataSkillEffect effect)
		{
		
			//スキル効果の条件をチェック
			float per = GetAdditionalEnchantRate( Target.Element ,Target.Weapon , TargetProperty != null ? TargetProperty.Type : EnemyType.Human , effect.EnchantRate, effect );
			
			//なんかしらの条件で有効対象外だったら。
			if( per == 0f) 
			{
				// Only an exact zero counts as not targeted; this is what GetAdditionalEnchantRate
				// returns when an EnchantTarget condition fails.
				return EnchantHitType.NotTarget;
			}
			//一部スキル効果のキャラステータスチェック
			per += PassiveSkillUtility.GetDebuffAdditionalPassiveSkillFixedAmount( User, TargetProperty, effect.EnchantType );
            //付与者側の 付加する状態異常パッシブスキルチェック 対象者側の 付加される状態異常パッシブスキルチェック
            per -= PassiveSkillUtility.GetDebuffRegistPassiveSkillFixedAmount( Target, TargetProperty, effect.EnchantType );
			//エレメント有利不利チェック
			float elementRate = GetElementAddRate(effect.Range,effect.ConditionType,User.Element,Target.Element );
            // Passive modifiers are applied before element scaling. Example: rate 0.5, attacker
            // passive +0.1 and target resist passive 0.2 give 0.4, and an element rate of 1.2
            // makes it 0.48.
            per *= elementRate;

            // The element rate is passed on as well, because resist reductions are scaled by it
            // too.
            return IsAbleToTakeEnchant(Target, TargetProperty,  effect.EnchantType, per,elementRate);

		}
	
		/**
		 * 自分自身に追加された状態異常が有効か
		 */
		public static EnchantHitType IsAbleToTakeEnchant(Constant.Element targetElement, Constant.WeaponType targetWeapon, Constant.EnemyType enemyType,
		                                                 CharacterStatus User, WaveEnemyProperty property, BattleDataSkillEffect effect,
		                                                 List<EnchantType> takedEnchants) {
            // Unlike the status-based overload, this one applies no target-side passive and no
            // ResistGroup, and it checks overlap against the supplied type list only.
            float per = GetAdditionalEnchantRate( targetElement ,targetWeapon , enemyType, effect.EnchantRate, effect );
		    if( per == 0f) {
		        return EnchantHitType.NotTarget;
		    }
		    per += PassiveSkillUtility.GetDebuffAdditionalPassiveSkillFixedAmount( User, property, effect.EnchantType );

		    float elementRate = GetElementAddRate(effect.Range,effect.ConditionType,User.Element,targetElement );
		    per *= elementRate;

            return IsAbleToTakeEnchant(effect.EnchantType, per, takedEnchants);
		}

		/**
		 * 自分自身に追加された状態異常が有効か
		 */
		public static EnchantHitType IsAbleToTakeEnchant(Constant.EnchantType enchantType, float enchantRate, List<EnchantType> takedEnchants) {

			//既に状態異常になっているか
			if(IsAlreadyEnchant(enchantType, takedEnchants, null)) {
				// Passing a null property means the multi-battle overwrite exception in
				// IsAlreadyEnchant never applies here.
				return EnchantHitType.Overlap;
			}
            return IsSuccess(enchantRate);
		}
		
		/**
		 * 自分自身が追加された状態異常が有効か
		 */
		public static EnchantHitType IsAbleToTakeEnchant( CharacterStatus targetStatus ,WaveEnemyProperty targetProperty, Constant.EnchantType enchantType, float enchantRate )
		{
			//既に状態異常になっているか
			if( IsAlreadyEnchant(targetStatus, targetProperty, enchantType) ) 
			{
				return EnchantHitType.Overlap;
			}
            return IsSuccess(enchantRate);
		}

        private static EnchantHitType IsSuccess(float enchantRate) {
	        float  randamAmount = BattleRandom.GetRandom(0f,1f);

            // Example: a rate of 0.48 succeeds on a roll of 0.3 and fails on 0.6.
            return (randamAmount <= enchantRate )? EnchantHitType.Success : EnchantHitType.Failure;
        }

		/*
		 その状態異常が有効判定になるかどうか
		 * この関数以外は、有効判定をこの関数で返している部分は確率判定
		 * キャラのステータスによる阻止判定、エレメント、武器の有効判定
		 * け耐性による判定のみを行う。
		 */
		 public static float GetAdditionalEnchantRate(Constant.Element targetElement ,Constant.WeaponType targetWeapon  ,Constant.EnemyType enemyType , float enchantRate, BattleDataSkillEffect effect )
		 {
            SkillCondition skillCondition = new SkillCondition();

            skillCondition.Initialize(effect.EffectTarget, effect.AndOr);
             // Conditions only apply when EffectTarget is non-empty. An unmet EnchantTarget
             // condition zeroes the rate, marking the target as ineligible. A met
             // AdvantageEnchantRate condition adds EffectValue, so 0.3 plus 0.2 becomes 0.5. Any
             // other condition type leaves the rate as given.
             if (effect.ConditionType == Constant.SkillConditionType.EnchantTarget
                 && effect.EffectTarget.Length > 0) {
                 //条件チェック
                 if (skillCondition.IsExecute(targetElement, targetWeapon, enemyType) == false) {
                     //付与条件を満たさないなら
                     enchantRate = 0f;
                 }
             } else if ( effect.ConditionType == Constant.SkillConditionType.AdvantageEnchantRate
                && effect.EffectTarget.Length > 0) {
                 //条件チェック
                 if (skillCondition.IsExecute(targetElement, targetWeapon, enemyType)) {
                     //状態異常付与条件を満たすので、効果する確率を増加
                     enchantRate += effect.EffectValue;
                 }
             }
            return enchantRate;
        }


		//既に状態異常が付与されているか
		public static bool IsAlreadyEnchant(CharacterCtrl Target ,BattleDataSkillEffect effect )
		{		
			return IsAlreadyEnchant(Target, effect.EnchantType );
		}
		
		//既に状態異常が付与されているか
		public static bool IsAlreadyEnchant(CharacterCtrl Target ,Constant.EnchantType type )
		{
			return IsAlreadyEnchant(Target.Status, Target.EnemyProperty, type);
		}
		//既に状態異常が付与されているか
		public static bool IsAlreadyEnchant(CharacterStatus status ,WaveEnemyProperty property , Constant.EnchantType type )
		{
			// Reduces the status's enchants to a list of types, so several enchants of one type
			// still give a single yes.
			return IsAlreadyEnchant(type,status.Enchants.Select(x => x.Type ).ToList() , property);
		}
		public static bool IsAlreadyEnchant(Constant.EnchantType enchantType,List<Constant.EnchantType> takedEnchants , WaveEnemyProperty property)
		{
			// GODの経過報告中で新規敵だけ上書きできる仕様だった場合の処理
			if (property != null && BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi
				&& PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain) {
				// In a multi battle during the DataDrain phase, an enemy recorded in
				// GodEnchantedTargets with this same enchant type is reported as not enchanted.
				// The new enchant may then overwrite it instead of counting as an overlap.
				var forceOverwriteEnchant = MultiBattleParty.Instance.EnchantDetector.GodEnchantedTargets
					.Find(x => x.waveEnemyId == property.WaveEnemyId && x.enchantType == enchantType);
				if (forceOverwriteEnchant != null) {
					return false;
				}
			}
			return takedEnchants.Contains(enchantType);
		}



		/**
		 * 状態になるかどうか
		 */
		public static Constant.EnchantHitType IsAbleToTakeEnchant (CharacterStatus target ,WaveEnemyProperty property, Constant.EnchantType type ,float per ,float elementRate)
		{
			//既に状態異常になっているか
			if( IsAlreadyEnchant(target , property , type ) ) 
			{
				return EnchantHitType.Overlap;
			}

			// One roll is shared by every resist check and by the final success test, so no second
			// draw is made. A rate of zero or below always fails, whatever the roll.
			float  randamAmount = BattleRandom.GetRandom(0f,1f);
			
			//耐性を持っているか
			if(target.ResistGroup != null) {
				foreach( BattleDataResist resistData in target.ResistGroup.ResistList) 
				{
					if( resistData.Type == type ) {
					    //既に付与されている数 
					    int count = 0;
					    // count is how many times this type has already been taken, read from
					    // TakeEnchantCount; a missing key counts as 0, and the resist reduction is
					    // computed from it.
					    if (target.TakeEnchantCount.ContainsKey(type)) {
					        count += target.TakeEnchantCount[type];
                        }
						//耐性は確率をマイナスしていく分
						float resistPer = per - (resistData.CalcReduceAmount(count) * elementRate);
						//耐性判定による耐性失敗
						if(  randamAmount > resistPer)
						{
							// Example: per 0.48, a reduction of 0.1 and an element rate of 1.2
							// give a threshold of 0.36. A roll of 0.4 is resisted, while 0.3
							// passes on to the success test.
							return EnchantHitType.Regist;
						}
					}
				}

				//成否判定
				return ( 0f < per && randamAmount <= per ) ? EnchantHitType.Success : EnchantHitType.Failure;
			}
			//成否判定
			return ( 0f < per && randamAmount <= per ) ? EnchantHitType.Success : EnchantHitType.Failure;
			
		}

		public static float GetElementAddRate(Constant.SkillRange range , Constant.SkillConditionType conditionType , Constant.Element userElement ,Constant.Element targetElement )
		{
			// 全体攻撃or単体攻撃はスケール無し
			float rate = 1f;
			if (range == Constant.SkillRange.Party || range == Constant.SkillRange.Single)
			{
				return rate;
			}
			// 特殊属性スキル
			else if(conditionType == Constant.SkillConditionType.IgnoreAdvantageEnchantRate)
			{
				return rate;
			}
			// An advantageous or disadvantageous matchup takes its rate from the battle rules'
			// ElementAdvantage settings; any other result leaves the rate at 1.
			switch( DamageCalculator.Element.CheckAdvantageousElement(
					userElement,		//使用者は攻撃者
					targetElement ) )		//ターゲットは防御者
				{
				    case Constant.ElementAdvantageType.Advantage:
					    rate = BattleUtility.Instance.BattleRules.ElementAdvantage.AdvantageousEnchantRate;
					    break;
				    case Constant.ElementAdvantageType.DisAdvantage:
				        rate = BattleUtility.Instance.BattleRules.ElementAdvantage.DisAdvantageousEnchantRate;
					    break;
				}
			return rate;
		}
		
	}
}
