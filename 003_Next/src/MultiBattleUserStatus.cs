/*
 * Holds one user's multiplayer battle snapshot: hit points, defense, contribution, party members
 * and enemies. Each member and enemy keeps its own list of enchants. Enchants count down only
 * during the Active phase.
 */
using System.Collections.Generic;
using Model.Master;
using CharacterForm = Model.User.CharacterForm;
using UnityEngine;
using static Constant;

namespace Next
{
	public class MultiBattleUserStatus
	{
		public long UserId;
		public long Hp;
		public long MaxHp;
		public long Defense;
		public long ContributedPoint;
		public List<PartyMemberInformation> PartyMember = new List<PartyMemberInformation>();
		public List<EnemyInformation> Enemies = new List<EnemyInformation>();
		public ParsedCharacterForm PlayerCharacterForm { get; set; }
		public CharacterForm PlayerUserCharacterForm { get; set; }
		
		/// <summary>
		/// This is the shared base for members and enemies. The enchant detector adds to and
		/// removes from its Enchants list by enchant type.
		/// </summary>
		public class TargetInformation
		{
			public List<Enchant> Enchants = new List<Enchant>();
		}

		public class EnemyInformation : TargetInformation
		{
			public long WaveEnemyId;
			public BattleDataEnemy EnemyData;
		}
		
		public class PartyMemberInformation : TargetInformation
		{
			public long Hp { get; set; }
			public long Atk { get; set; }
			public long Def { get; set; }

			public CharacterForm UserCharacterForm;
			public Model.User.Character UserCharacter;
			public ParsedCharacterForm CharacterForm;
		}

		public class Enchant
		{
			public EnchantType Type;
			public float Time;
			public float Amount;
			public ValueType ValueType = ValueType.Ratio;
			
			public Enchant(EnchantType type,ValueType valueType, float amount, float time = 0)
			{
				Type = type;
				ValueType = valueType;
				Amount = amount;
				Time = time;
			}

			/// <summary>
			/// Time decreases by one Other-group delta per call, only while positive and only in
			/// the Active phase. For example, 0.01 minus 0.016 gives -0.006, and the countdown then
			/// stops.
			/// </summary>
			public void UpdateTime()
			{
				if (PhaseManager.Instance.NowPhaseType != Constant.PhaseType.Active)
				{
					return;
				}
				if (Time > 0)
				{
					Time -= TimeCtrl.GetDeltaTime(TimeCtrl.Group.Other);
				}
			}

			public bool IsBuff()
			{
				return EnchantChecker.IsBuff(Type,ValueType,Amount);
			}
		}
	}
}
