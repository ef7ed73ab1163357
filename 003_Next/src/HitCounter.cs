/*
 * Counts hits per command type, grouped by the character handed to Hit or GetInformation, on the
 * component attached to a unit. Hit looks up or creates that character's HitInformation entry and
 * bumps the count for the character's current command type. ResetHitCountHelper walks both the
 * party and enemy unit lists and zeroes the attacker's current command count on every unit
 * carrying this component. Entries are created on first lookup and are not removed here, so the
 * list grows with each distinct character seen.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
    /// <summary>
    /// Stands on the attacked character and tracks, per attacker, how many hits each of the
    /// attacker's command types has landed, so counts from different commands never mix.
    /// </summary>
    public class HitCounter : MonoBehaviour
    {
        /// <summary>
        /// Holds one character's counters; the dictionary maps each command type to its count, and
        /// a type only gets a key once it is read, set or added.
        /// </summary>
        public class HitInformation
        {
            CharacterCtrl attackedCharacter;
            Dictionary<Constant.CmdType, int> count = new Dictionary<Constant.CmdType, int>();

            public HitInformation(CharacterCtrl target)
            {
                AttackedCharacter = target;
            }

            public CharacterCtrl AttackedCharacter
            {
                get
                {
                    return attackedCharacter;
                }
                set
                {
                    attackedCharacter = value;
                }
            }

            public Dictionary<Constant.CmdType, int> Count
            {
                get
                {
                    return count;
                }
                set
                {
                    count = value;
                }
            }

            /// <summary>
            /// Reading a missing type is not side-effect free: it inserts 0 for that type and then
            /// returns it, so a later enumeration of Count includes it.
            /// </summary>
            public int GetCount(Constant.CmdType type)
            {
                if (count.ContainsKey(type))
                {
                    return count[type];
                }
                else
                {
                    SetCount(type, 0);
                    return count[type];
                }
            }

            public void SetCount(Constant.CmdType type, int setCount)
            {
                if (count.ContainsKey(type))
                {
                    count[type] = setCount;
                }
                else
                {
                    count.Add(type, setCount);
                }
            }

            /// <summary>
            /// A first hit for a type starts the count at 1 directly rather than going through
            /// GetCount.
            /// </summary>
            public void AddCount(Constant.CmdType type)
            {
                if (count.ContainsKey(type))
                {
					count[type]++;
                }
                else
                {
                    count.Add(type, 1);
                }
            }
        }

        private List<HitInformation> information = new List<HitInformation>();

        public List<HitInformation> Information
        {
            get
            {
                return information;
            }
            set
            {
                information = value;
            }
        }

        /// <summary>
        /// Linear search by reference over Information; when no entry matches, a fresh one is
        /// appended and returned, so the result is never null and repeated calls for the same
        /// character share one entry.
        /// </summary>
        public HitInformation GetInformation(CharacterCtrl target)
        {
            HitInformation resultInfo = Information.Find(x => x.AttackedCharacter == target);
            if (resultInfo == null)
            {
                HitInformation info = new HitInformation(target);
                Information.Add(info);
                return info;
            }
            else
            {
                return resultInfo;
            }
        }

        /// <summary>
        /// Counts a hit of the attacker (CharacterCtrl.TakeDamage passes it) under its current
        /// command type.
        /// </summary>
        public void Hit(CharacterCtrl character)
        {
            GetInformation(character).AddCount(character.Command.CurrentType);
        }

        /// <summary>
        /// On every non-null party and enemy unit that has a HitCounter, zeroes the counter for the
        /// attacker's current command type, creating the attacker's entry on units that had none;
        /// counts for its other command types stay as they were.
        /// </summary>
        public static void ResetHitCountHelper(CharacterCtrl attacker)
        {
            foreach (var item in BattleParty.Instance.Units)
            {
                if (item == null) continue;

                HitCounter hitCounter = item.GetComponent<HitCounter>();
                if (hitCounter != null)
                {
                    hitCounter.GetInformation(attacker).SetCount(attacker.Command.CurrentType, 0);
                }
            }

            foreach (var item in BattleParty.Instance.EnemyUnits)
            {
                if (item == null) continue;

                HitCounter hitCounter = item.GetComponent<HitCounter>();
                if (hitCounter != null)
                {
                    hitCounter.GetInformation(attacker).SetCount(attacker.Command.CurrentType, 0);
                }
            }
        }
    }
}
