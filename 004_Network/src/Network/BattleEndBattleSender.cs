/*
 * Data classes for the results sent when a battle ends: party experience, skill usage counts,
 * drops, defeated enemies, finish details, cleared quest missions and spent material items. Each
 * class here that defines createTable copies its properties into a new dictionary keyed by
 * snake_case field names. The Single and Multi subclasses add no state; their constructors only
 * pass arguments to the shared base classes. Callers fill an object through a constructor or the
 * setters and then call createTable to get the payload entry.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Base for one party member's experience entry; the Single and Multi variants inherit it
    /// unchanged.
    /// </summary>
    public abstract class BattleBaseEndBattleParty
    {
        public BattleBaseEndBattleParty()
        {
        }

        /// <summary>
        /// BaseExp and Exp are stored as given; no range check is made, so zero or negative values
        /// pass straight into the table.
        /// </summary>
        public BattleBaseEndBattleParty(long UserCharacterFormId, long BaseExp, long Exp)
        {
            this.UserCharacterFormId = UserCharacterFormId;
            this.BaseExp = BaseExp;
            this.Exp = Exp;
        }

        public long UserCharacterFormId { get; set; }

        public long BaseExp { get; set; }

        public long Exp { get; set; }

        /// <summary>
        /// The three values go in as boxed longs, not strings, unlike the skill table below. Each
        /// call builds a fresh dictionary, so changing a returned table never changes this object.
        /// The keys are fixed and distinct, so Add never throws here.
        /// </summary>
        public virtual Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("user_character_form_id", UserCharacterFormId);
            dictionary.Add("base_exp", BaseExp);
            dictionary.Add("exp", Exp);
            return dictionary;
        }
    }

    /// <summary>
    /// Base for one skill's usage record, counting how often it was used and how often it
    /// succeeded; no check ties SuccessCount to Count.
    /// </summary>
    public abstract class BattleBaseEndBattleSkill
    {
        public BattleBaseEndBattleSkill()
        {
        }

        public BattleBaseEndBattleSkill(long SkillId, long Count, long SuccessCount)
        {
            this.SkillId = SkillId;
            this.Count = Count;
            this.SuccessCount = SuccessCount;
        }

        public long SkillId { get; set; }

        public long Count { get; set; }

        public long SuccessCount { get; set; }

        /// <summary>
        /// All three numbers are converted with ToString, so the table holds strings. For example,
        /// SkillId 1203 with Count 5 and SuccessCount 3 gives "1203", "5" and "3".
        /// </summary>
        public virtual Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("skill_id", SkillId.ToString());
            dictionary.Add("count", Count.ToString());
            dictionary.Add("success_count", SuccessCount.ToString());
            return dictionary;
        }
    }
    /// <summary>
    /// Forwards both the raw long form and the typed Constants form of category and type to the
    /// base drop class.
    /// </summary>
    public class MultiBattleEndBattleDrop : BattleBaseEndBattleDrop
    {
        public MultiBattleEndBattleDrop()
        {
        }

        public MultiBattleEndBattleDrop(long Category, long Type, long ObjectId, long Count) : base(Category, Type, ObjectId, Count)
        {
        }

        public MultiBattleEndBattleDrop(BattleBaseEndBattleDrop.Constants.Category DropCategory, BattleBaseEndBattleDrop.Constants.Type DropType, long ObjectId, long Count) : base(DropCategory, DropType, ObjectId, Count)
        {
        }
    }
    public class MultiBattleEndBattleEnemy : BattleBaseEndBattleEnemy
    {
        public MultiBattleEndBattleEnemy()
        {
        }

        public MultiBattleEndBattleEnemy(long EnemyId, long Count) : base(EnemyId, Count)
        {
        }
    }
    public class MultiBattleEndBattleFinishInfo : BattleBaseEndBattleFinishInfo
    {
        public MultiBattleEndBattleFinishInfo()
        {
        }

        public MultiBattleEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId, long WeaponType) : base(FinishType, EnemyId, SkillId, WeaponType)
        {
        }

#pragma warning disable 618
        [Obsolete("古い実装です")]
        public MultiBattleEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId) : base(FinishType, EnemyId, SkillId, 0)
        {
#pragma warning restore 618
        }
    }
    public class MultiBattleEndBattleParty : BattleBaseEndBattleParty
    {
        public MultiBattleEndBattleParty()
        {
        }

        public MultiBattleEndBattleParty(long UserCharacterFormId, long BaseExp, long Exp) : base(UserCharacterFormId, BaseExp, Exp)
        {
        }
    }
    public class MultiBattleEndBattleSkill : BattleBaseEndBattleSkill
    {
        public MultiBattleEndBattleSkill()
        {
        }

        public MultiBattleEndBattleSkill(long SkillId, long Count, long SuccessCount) : base(SkillId, Count, SuccessCount)
        {
        }
    }
    /// <summary>
    /// Names one cleared quest mission by its string id.
    /// </summary>
    public class QuestClearMission
    {
        public QuestClearMission(string missionId)
        {
            this.QuestMissionId = missionId;
        }

        public string QuestMissionId { get; set; }

        /// <summary>
        /// Builds a single-entry table. A null id is stored as a null value, because Dictionary.Add
        /// accepts null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("quest_mission_id", this.QuestMissionId);
            return dictionary;
        }
    }
    public class SingleBattleEndBattleDrop : BattleBaseEndBattleDrop
    {
        public SingleBattleEndBattleDrop()
        {
        }

        public SingleBattleEndBattleDrop(long Category, long Type, long ObjectId, long Count) : base(Category, Type, ObjectId, Count)
        {
        }
        
        public SingleBattleEndBattleDrop(BattleBaseEndBattleDrop.Constants.Category DropCategory, BattleBaseEndBattleDrop.Constants.Type DropType, long ObjectId, long Count) : base(DropCategory, DropType, ObjectId, Count)
        {
        }
    }
    public class SingleBattleEndBattleEnemy : BattleBaseEndBattleEnemy
    {
        public SingleBattleEndBattleEnemy()
        {
        }

        public SingleBattleEndBattleEnemy(long EnemyId, long Count) : base(EnemyId, Count)
        {
        }
    }
    public class SingleBattleEndBattleFinishInfo : BattleBaseEndBattleFinishInfo
    {
        public SingleBattleEndBattleFinishInfo()
        {
        }

        public SingleBattleEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId, long WeaponType) : base(FinishType, EnemyId, SkillId, WeaponType)
        {
        }

#pragma warning disable 618
        /// <summary>
        /// Same as the Multi variant: marked obsolete and fills WeaponType with 0L.
        /// </summary>
        [Obsolete("古い実装です")]
        public SingleBattleEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId) : base(FinishType, EnemyId, SkillId, 0L)
        {
#pragma warning restore 618
        }
    }
    public class SingleBattleEndBattleParty : BattleBaseEndBattleParty
    {
        public SingleBattleEndBattleParty()
        {
        }

        public SingleBattleEndBattleParty(long UserCharacterFormId, long BaseExp, long Exp) : base(UserCharacterFormId, BaseExp, Exp)
        {
        }
    }
    public class SingleBattleEndBattleSkill : BattleBaseEndBattleSkill
    {
        public SingleBattleEndBattleSkill()
        {
        }

        public SingleBattleEndBattleSkill(long SkillId, long Count, long SuccessCount) : base(SkillId, Count, SuccessCount)
        {
        }
    }
    
    /// <summary>
    /// Names a material item being spent. The type, id and count are all kept as strings and
    /// written to the table without parsing.
    /// </summary>
    public class UseMaterialItem
    {
        /// <summary>
        /// Marked obsolete. It never sets Type, so Type stays null and createTable writes a null
        /// "type" entry.
        /// </summary>
        [Obsolete("UseMaterialItem(string type, string userDataId, string count)を使用してください.")]
        public UseMaterialItem(string userDataId, string count)
        {
            this.UserDataId = userDataId;
            this.Count = count;
        }

        public UseMaterialItem(string type, string userDataId, string count)
        {
            this.Type = type;
            this.UserDataId = userDataId;
            this.Count = count;
        }

        public string Type { get; set; }

        public string UserDataId { get; set; }

        public string Count { get; set; }

        /// <summary>
        /// Writes three entries in a fixed order. Any property left null is stored as a null value
        /// rather than left out.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("type", this.Type);
            dictionary.Add("user_data_id", this.UserDataId);
            dictionary.Add("count", this.Count);
            return dictionary;
        }
    }
}
