/*
 * Holds the current sort choice and three category filters, and applies them in two ways: to a
 * List<UnitData> through LINQ, and to existing grid icons through comparison methods handed to an
 * NGUI UIGrid. The sort choice is an index into the inspector-set sortTypeArray, and Descending
 * gives the direction. Setters raise updateFlag, and the flag properties return their value and
 * reset it in the same read, so only the first read after a change sees true. CustomizeSortDrawer
 * polls these flags every frame to redraw its label and ask CustomizeList to refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Next
{
    public class CustomizeSort : MonoBehaviour
    {
        public enum SortType
        {
            ID,
            InsertDate,
            Rarity,
            Level,
            Atk,
            Def,
            MagicDef,
            Speed,
            Hp,
            Cost,
            Party,
            Keep,
            Job,
            Attribute
        }

        /// <summary>
        /// The order the sort button cycles through. It needs at least one entry, since
        /// SortTypeValue indexes it and SetSortTypeIndex takes a modulo by its length.
        /// </summary>
        [SerializeField]
        private SortType[] sortTypeArray;

        public bool Descending { get; private set; }
        /// <summary>
        /// One 0-based entry per enum name; Awake turns every entry on, so at first nothing is
        /// filtered out.
        /// </summary>
        private bool[] weaponTypeFilter = new bool[Enum.GetNames(typeof(Constant.WeaponType)).Length];
        private bool[] elementFilter = new bool[Enum.GetNames(typeof(Constant.Element)).Length];
        private bool[] rarityFilter = new bool[Enum.GetNames(typeof(Constant.Rarity)).Length];
        private int sortTypeIndex;
        private bool updateFlag;
        private bool filterFlag;
        /// <summary>
        /// Read-once: the getter returns the stored value and resets it to false.
        /// CustomizeSortDrawer reads it only after a change that was not a filter change, and a
        /// true value then keeps the list from being reset.
        /// </summary>
        public bool CustomizeFlag
        {
            get
            {
                var ret = customizeFlag;
                customizeFlag = false;
                return ret;
            }
            set
            {
                customizeFlag = value;
            }
        }
        private bool customizeFlag = false;

        /// <summary>
        /// Read-once like CustomizeFlag; nothing in this class sets it except this setter.
        /// </summary>
        public bool FilterFlag
        {
            get
            {
                var ret = filterFlag;
                filterFlag = false;
                return ret;
            }
            set
            {
                filterFlag = value;
            }
        }

        public SortType SortTypeValue
        {
            get
            {
                return sortTypeArray[sortTypeIndex];
            }
            // Takes the first array entry equal to value. If none matches, the index stays where
            // it was, yet updateFlag is raised anyway.
            set
            {
                updateFlag = true;
                for (int i = 0; i < sortTypeArray.Length; ++i)
                {
                    if (sortTypeArray[i] == value)
                    {
                        sortTypeIndex = i;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Read-once change signal, raised by the setters below and consumed by
        /// CustomizeSortDrawer.Update.
        /// </summary>
        public bool UpdateFlag
        {
            get
            {
                var ret = updateFlag;
                updateFlag = false;
                return ret;
            }
        }

        void Awake()
        {
            // Each Select replaces its array with one of the same length holding only true.
            weaponTypeFilter = weaponTypeFilter.Select(_ => true).ToArray();
            elementFilter = elementFilter.Select(_ => true).ToArray();
            rarityFilter = rarityFilter.Select(_ => true).ToArray();
            Descending = true;
            sortTypeIndex = 0;
        }


        /// <summary>
        /// Unit values are 1-based, so weapon type 1 reads weaponTypeFilter[0] and rarity 3 reads
        /// rarityFilter[2]. The three results are combined with AND: a unit is kept only if every
        /// category it has is enabled.
        /// </summary>
        private bool Filter(UnitData data)
        {
            // A figure of 0 or less has no filter slot and does not hide the unit.
            bool flag = true;

            if (data.WeaponType > 0)
            {
                int i = (int)data.WeaponType - 1;
                flag = weaponTypeFilter[i];
            }
            if (data.AttributeId > 0)
            {
                int i = (int)data.AttributeId - 1;
                flag &= elementFilter[i];
            }
            if (data.Rarity > 0)
            {
                int i = (int)data.Rarity - 1;
                flag &= rarityFilter[i];
            }

            return flag;
        }

        private List<UnitData> filter(List<UnitData> list)
        {
            return list.Where(elem => Filter(elem)).ToList();
        }

        /// <summary>
        /// Orders by Level and then BookNo, whatever SortTypeValue is. With party priority, units
        /// whose AddData holds PartyNumberKey move to the front: OrderByDescending on a bool puts
        /// true first, and LINQ ordering is stable, so the level order is kept within each group.
        /// An empty list comes back unchanged.
        /// </summary>
        private List<UnitData> sort(List<UnitData> list, bool partyPriorityFlag)
        {
            if (list.Count <= 0)
            {
                return list;
            }
            list = !this.Descending ? AscendingSort(list) : DescendingSort(list);
            return !partyPriorityFlag ? list : list.OrderByDescending(x => x.AddData.ContainsKey(UnitFusionBase.PartyNumberKey) ).ToList();
        }

        public List<UnitData> SortAndFilter(List<UnitData> list, bool partyPriorityFlag)
        {
            // Filtering first means the sort only handles the units that are kept.
            list = filter(list);
            return sort(list, partyPriorityFlag);
        }
        /// <summary>
        /// Returns a new filtered list without sorting it; CustomizeList then leaves the ordering
        /// to the grid comparators.
        /// </summary>
        public List<UnitData> Filter( List<UnitData> list)
        {
            return filter(list);
        }

        private List<UnitData> AscendingSort(List<UnitData> list)
        {
            return list.OrderBy(x => x.Level).ThenBy(y => y.BookNo).ToList();
        }
        private List<UnitData> DescendingSort(List<UnitData> list)
        {
            return list.OrderByDescending(x => x.Level).ThenByDescending(y => y.BookNo).ToList();
        }
        
         /// <summary>
         /// UIGrid comparator: a negative result puts lhs first. Icons with partyFlag set always
         /// come before the others in either direction; within a group BookNo decides, descending
         /// by default since Awake sets Descending.
         /// </summary>
         public int customBookNoSort(Transform lhs, Transform rhs)
         {
             var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
             var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
    
             if (lData.partyFlag == rData.partyFlag)
             {
                 if (Descending)
                 {
                     return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                 }
                 else
                 {
                     return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                 }
             }
             return lData.partyFlag ? -1 : 1;
         }

        /// <summary>
        /// Compares parseInsertDate by Ticks and breaks ties by BookNo in the same direction:
        /// descending, with equal dates and book numbers 12 and 30, puts 30 first. parseInsertDate
        /// must be filled beforehand, which CustomizeList does before installing this comparator.
        /// </summary>
        public int customInsertDateSort( Transform lhs, Transform rhs)
        {

             var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
             var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;

             if (lData.partyFlag == rData.partyFlag)
             {
                 if (Descending)
                 {
                     if (lData.GetData().parseInsertDate == rData.GetData().parseInsertDate)
                     {
                         return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                     }
                     return (rData.GetData().parseInsertDate.Ticks).CompareTo(lData.GetData().parseInsertDate.Ticks);
                 } else
                 {
                     if (lData.GetData().parseInsertDate == rData.GetData().parseInsertDate)
                     {
                         return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                     }
                     return ( lData.GetData().parseInsertDate.Ticks ).CompareTo( rData.GetData().parseInsertDate.Ticks );
                 }
             }
             return lData.partyFlag ? -1 : 1;
        }

        /// <summary>
        /// GridのSortに使うレア度比較メソッド
        /// </summary>
        public int customRaritySort(Transform lhs, Transform rhs)
        {
            var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
            var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
            // Same party-first rule as the comparators above, with Rarity as the key and BookNo
            // breaking ties in the current direction.
            if (lData.partyFlag == rData.partyFlag)
            {
                if (!Descending)
                {
                    if (lData.GetData().Rarity == rData.GetData().Rarity)
                    {
                        return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                    }
                    return lData.GetData().Rarity.CompareTo(rData.GetData().Rarity);
                } else
                {
                    if (lData.GetData().Rarity == rData.GetData().Rarity)
                    {
                        return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                    }
                    return rData.GetData().Rarity.CompareTo(lData.GetData().Rarity);
                }
            }
            return lData.partyFlag ? -1 : 1;
        }

        /// <summary>
        /// Level key with BookNo ties; CustomizeList also installs it for every sort type that has
        /// no comparator of its own.
        /// </summary>
        public int customLevelSort( Transform lhs, Transform rhs)
        {

             var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
             var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;

             if (lData.partyFlag == rData.partyFlag)
             {
                 if (!Descending)
                 {
                     if (lData.GetData().Level == rData.GetData().Level)
                     {
                         return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                     }
                     return lData.GetData().Level.CompareTo(rData.GetData().Level);
                 } else
                 {
                     if (lData.GetData().Level == rData.GetData().Level)
                     {
                         return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                     }
                     return rData.GetData().Level.CompareTo(lData.GetData().Level);
                 }
             }
             return lData.partyFlag ? -1 : 1;
        }


        /// <summary>
        /// Same pattern with Atk as the key.
        /// </summary>
        public int customAtkSort(Transform lhs, Transform rhs)
        {
            var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
            var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;

            if (lData.partyFlag == rData.partyFlag)
            {
                if (!Descending)
                {
                    if (lData.GetData().Atk == rData.GetData().Atk)
                    {
                        return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                    }
                    return lData.GetData().Atk.CompareTo(rData.GetData().Atk);
                } else
                {
                    if (lData.GetData().Atk == rData.GetData().Atk)
                    {
                        return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                    }
                    return rData.GetData().Atk.CompareTo(lData.GetData().Atk);
                }
            }
            return lData.partyFlag ? -1 : 1;
        }

        /// <summary>
        /// Same pattern with Def as the key.
        /// </summary>
        public int customDefSort(Transform lhs, Transform rhs)
        {
            var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
            var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;

            if (lData.partyFlag == rData.partyFlag)
            {
                if (!Descending)
                {
                    if(lData.GetData().Def == rData.GetData().Def)
                    {
                        return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                    }
                    return lData.GetData().Def.CompareTo(rData.GetData().Def);
                } else
                {
                    if(lData.GetData().Def == rData.GetData().Def)
                    {
                        return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                    }
                    return rData.GetData().Def.CompareTo(lData.GetData().Def);
                }
            }
            return lData.partyFlag ? -1 : 1;
        }

        /// <summary>
        /// Same pattern with Hp as the key.
        /// </summary>
        public int customHpSort( Transform lhs, Transform rhs)
        {
            var lData = lhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;
            var rData = rhs.GetComponent(typeof(CustomizeIconDrawer)) as CustomizeIconDrawer;

            if (lData.partyFlag == rData.partyFlag)
            {
                if (!Descending)
                {
                    if (lData.GetData().Hp == rData.GetData().Hp)
                    {
                        return lData.GetData().BookNo.CompareTo(rData.GetData().BookNo);
                    }
                    return lData.GetData().Hp.CompareTo(rData.GetData().Hp);
                }
                else
                {
                    if (lData.GetData().Hp == rData.GetData().Hp)
                    {
                        return rData.GetData().BookNo.CompareTo(lData.GetData().BookNo);
                    }
                    return rData.GetData().Hp.CompareTo(lData.GetData().Hp);
                }
            }
            return lData.partyFlag ? -1 : 1;
        }

        /// <summary>
        /// Filter indexes here are 0-based, one below the unit values that Filter(UnitData) reads:
        /// rarity 3 is index 2.
        /// </summary>
        public bool GetWeaponTypeFilter(int category)
        {
            return weaponTypeFilter[category];
        }

        /// <summary>
        /// Raising updateFlag makes CustomizeSortDrawer request a list refresh on its next Update.
        /// </summary>
        public void SetWeaponTypeFilter(int category, bool flag)
        {
            weaponTypeFilter[category] = flag;
            updateFlag = true;
        }
        /// <summary>
        /// Makes the same write without raising updateFlag, so no refresh is requested; the element
        /// and rarity versions below work the same way.
        /// </summary>
        public void SetBeforeWeaponTypeFilter(int category, bool flag)
        {
            weaponTypeFilter[category] = flag;
        }

        public bool GetElementFilter(int element)
        {
            return elementFilter[element];
        }

        public void SetElementFilter(int element, bool flag)
        {
            elementFilter[element] = flag;
            updateFlag = true;
        }

        public void SetBeforeElementFilter( int element, bool flag )
        {
            elementFilter[element] = flag;
        }

        public bool GetRarityFilter(int rarity)
        {
            return rarityFilter[rarity];
        }

        public void SetRarityFilter(int rarity, bool flag)
        {
            rarityFilter[rarity] = flag;
            updateFlag = true;
        }

        public void SetBeforeRarityFilter( int rarity, bool flag )
        {
            rarityFilter[rarity] = flag;
        }   

        public int GetSortTypeIndex()
        {
            return sortTypeIndex;
        }

        /// <summary>
        /// Wraps around the array: with 5 entries, 5 becomes 0 and -1 becomes 4. An index below
        /// minus the length stays negative.
        /// </summary>
        public void SetSortTypeIndex(int index)
        {
            sortTypeIndex = (index + sortTypeArray.Length) % sortTypeArray.Length;
            updateFlag = true;
        }

        /// <summary>
        /// Returns the array itself, so a caller's changes to it change this object's sort order.
        /// </summary>
        public SortType[] GetSortTypeArray()
        {
            return sortTypeArray;
        }

        public bool GetDescending()
        {
            return Descending;
        }

        /// <summary>
        /// Raises updateFlag even when the direction is unchanged.
        /// </summary>
        public void SetDescending(bool flag)
        {
            Descending = flag;
            updateFlag = true;
        }
    }
}
