/*
 * Each list screen's sort and filter choice is saved in LocalSaveData as decimal text under a key
 * built from its SortPlace and setting name, such as "SortSettings.SelectUnit.OrderBy". The
 * generic getters read that int and turn it into the caller's enum, and the named properties only
 * fix a SortPlace and enum type for them. Nothing is cached, so every get reads the store and
 * every set writes to it at once.
 */
using System;

namespace Next
{
    /// <summary>
    /// The sort and filter choices of the list screens, one set per SortPlace: the filter bits, the
    /// sort key and the direction. They are kept in LocalSaveData, so they stay across runs. The
    /// named properties are the same settings as the generic getters of their place.
    /// </summary>
    public static class SortSettings
    {
        /// <summary>No choice saved yet: every filter bit set (nothing hidden), the first key, descending.</summary>
        private const int DefaultFilter = -1;
        private const int DefaultOrderBy = 0;

        /// <summary>
        /// Enum.ToObject accepts any int, so the default -1 becomes a value with every bit set,
        /// including bits that no member names. A saved number that matches no member is returned
        /// as it is.
        /// </summary>
        public static T getFilterBy<T>(SortPlace place) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), Load(place, "FilterBy", DefaultFilter));
        }

        /// <summary>
        /// The filter is taken as an int, not as T, so T does not constrain what is stored; the
        /// bits are saved exactly as given.
        /// </summary>
        public static void setFilterBy<T>(SortPlace place, int filter) where T : struct, Enum
        {
            Save(place, "FilterBy", filter);
        }

        public static T getOrderBy<T>(SortPlace place) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), Load(place, "OrderBy", DefaultOrderBy));
        }

        public static void setOrderBy<T>(SortPlace place, int orderBy) where T : struct, Enum
        {
            Save(place, "OrderBy", orderBy);
        }

        public static bool getAscending(SortPlace place)
        {
            // Any nonzero saved number counts as ascending. With nothing saved, the default 0
            // gives descending.
            return Load(place, "Ascending", 0) != 0;
        }

        public static void setAscending(SortPlace place, bool isAscending)
        {
            Save(place, "Ascending", isAscending ? 1 : 0);
        }

        public static OrgSelectManager.eFilterBy unitFilter
        {
            // This property and the generic getFilterBy with SortPlace.SelectUnit read and write
            // the same key, so a change made through either one is seen by the other.
            get { return getFilterBy<OrgSelectManager.eFilterBy>(SortPlace.SelectUnit); }
            set { setFilterBy<OrgSelectManager.eFilterBy>(SortPlace.SelectUnit, (int)value); }
        }

        public static OrgSelectManager.eFilterBy equipFilter
        {
            get { return getFilterBy<OrgSelectManager.eFilterBy>(SortPlace.SelectEquipment); }
            set { setFilterBy<OrgSelectManager.eFilterBy>(SortPlace.SelectEquipment, (int)value); }
        }

        public static OrgSelectManager.eSortOrderBy unitSortOrderBy
        {
            get { return getOrderBy<OrgSelectManager.eSortOrderBy>(SortPlace.SelectUnit); }
            set { setOrderBy<OrgSelectManager.eSortOrderBy>(SortPlace.SelectUnit, (int)value); }
        }

        public static OrgSelectManager.eSortOrderBy equipSortOrderBy
        {
            get { return getOrderBy<OrgSelectManager.eSortOrderBy>(SortPlace.SelectEquipment); }
            set { setOrderBy<OrgSelectManager.eSortOrderBy>(SortPlace.SelectEquipment, (int)value); }
        }

        public static OrgSelectManager.eSortOrderBy confirmSortOrderBy
        {
            // The confirm settings have getters only here, but setOrderBy and setAscending with
            // SortPlace.ConfirmEquipment still change them.
            get { return getOrderBy<OrgSelectManager.eSortOrderBy>(SortPlace.ConfirmEquipment); }
        }

        public static bool isUnitAscending
        {
            get { return getAscending(SortPlace.SelectUnit); }
            set { setAscending(SortPlace.SelectUnit, value); }
        }

        public static bool isEquipAscending
        {
            get { return getAscending(SortPlace.SelectEquipment); }
            set { setAscending(SortPlace.SelectEquipment, value); }
        }

        public static bool isConfirmAscending { get { return getAscending(SortPlace.ConfirmEquipment); } }

        // The sort keys of the other places, as their numbers.
        public static int unitPictSortOrderBy { get { return Load(SortPlace.UnitPictorial, "OrderBy", DefaultOrderBy); } }
        /// <summary>
        /// These properties return the raw saved number, so the caller decides which enum it
        /// belongs to. With nothing saved they return 0.
        /// </summary>
        public static int weaponPictSortOrderBy { get { return Load(SortPlace.WeaponPictorial, "OrderBy", DefaultOrderBy); } }
        public static int armorPictSortOrderBy { get { return Load(SortPlace.ArmorPictorial, "OrderBy", DefaultOrderBy); } }
        public static int unitDisposeSortOrderBy { get { return Load(SortPlace.UnitDisposal, "OrderBy", DefaultOrderBy); } }
        public static int equipDisposeSortOrderBy { get { return Load(SortPlace.EquipDisposal, "OrderBy", DefaultOrderBy); } }
        public static int possessionUnitSortOrderBy { get { return Load(SortPlace.PossessionUnit, "OrderBy", DefaultOrderBy); } }
        public static int possessionEquipSortOrderBy { get { return Load(SortPlace.PossessionEquipment, "OrderBy", DefaultOrderBy); } }

        public static bool isUnitPictAscending { get { return getAscending(SortPlace.UnitPictorial); } }
        public static bool isWeaponPictAscending { get { return getAscending(SortPlace.WeaponPictorial); } }
        public static bool isArmorPictAscending { get { return getAscending(SortPlace.ArmorPictorial); } }
        public static bool isUnitDisposeAscending { get { return getAscending(SortPlace.UnitDisposal); } }
        public static bool isEquipDisposeAscending { get { return getAscending(SortPlace.EquipDisposal); } }
        public static bool isPossessionUnitAscending { get { return getAscending(SortPlace.PossessionUnit); } }
        public static bool isPossessionEquipAscending { get { return getAscending(SortPlace.PossessionEquipment); } }

        private static string KeyOf(SortPlace place, string name)
        {
            // Concatenating the SortPlace puts the member's name in the key. For example,
            // UnitDisposal with "Ascending" gives "SortSettings.UnitDisposal.Ascending". Renaming
            // a member changes its key, so its earlier saved choices are no longer found and the
            // defaults come back.
            return "SortSettings." + place + "." + name;
        }

        private static int Load(SortPlace place, string name, int defaultValue)
        {
            string saved = UniqueComponent<LocalSaveData>.Instance.GetString(KeyOf(place, name));
            // A null result takes the default. Any other saved text that is not an integer makes
            // int.Parse throw a FormatException instead of falling back to the default.
            return saved == null ? defaultValue : int.Parse(saved);
        }

        private static void Save(SortPlace place, string name, int value)
        {
            // Values are written with ToString, the decimal form that Load parses back. For
            // example, an ascending choice is written as "1".
            UniqueComponent<LocalSaveData>.Instance.SetValue(KeyOf(place, name), value.ToString());
        }
    }
}
