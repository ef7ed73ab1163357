/*
 * Turns an arena battle into a JSON record through MiniJSON and rebuilds ResumeData objects from
 * such a record. Writers read live state from BattleParty, ArenaBattleParty, WaveSetting,
 * BattleRandom and UniqueComponent<gv>.Instance. They produce nested Hashtables keyed either by a
 * KeyName constant followed by a baseKey suffix, or by key + "_" + index for the parallel lists of
 * GetList and SetList. Readers look up the same keys, so each reader must build its prefixes and
 * suffixes exactly as its writer did. MiniJSON hands whole numbers back as long, so readers unbox
 * to long before narrowing, and most floats travel as strings that float.Parse restores.
 * Common.Serialize and Common.Deserialize sit on top and combine both sides with waves, seeds and
 * the arena selection, while a few readers also write straight into live objects such as
 * WaveSetting, BattleViewData and the arena player unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using Model.Master;
using Next.Character;
using Next.Resume;
using Next.Skill;
using UnityEngine;
using Information = Next.Character.Information;

namespace Next
{
    /// <summary>
    /// Holds only static helpers. The nested static classes group readers and writers by kind of
    /// data and call one another freely. They share two key conventions: a KeyName constant plus a
    /// baseKey suffix for single values, and key + "_" + index for the parallel lists built by
    /// SetList and read by GetList.
    /// </summary>
    public static class ArenaBattleHistoryParser
    {
        /// <summary>
        /// Fixes T to int for GetList, so every entry under key_0 to key_(count-1) must be a boxed
        /// int; a boxed long, which is what MiniJSON produces for whole numbers, does not unbox to
        /// int.
        /// </summary>
        public static List<int> GetIntList(string key, int count, System.Collections.IDictionary source)
        {
            return GetList<int>(key, count, source);
        }

        /// <summary>
        /// Fixes T to float for GetList; each entry must already be a boxed float, because unboxing
        /// a string or a double to float throws InvalidCastException.
        /// </summary>
        public static List<float> GetFloatList(string key, int count, System.Collections.IDictionary source)
        {
            return GetList<float>(key, count, source);
        }

        /// <summary>
        /// Fixes T to long for GetList; this matches whole numbers read back by MiniJSON, which
        /// arrive as boxed long, so it suits lists written with SetList and then sent through JSON.
        /// </summary>
        public static List<long> GetLongList(string key, int count, System.Collections.IDictionary source)
        {
            return GetList<long>(key, count, source);
        }

        /// <summary>
        /// Fixes T to string for GetList; a missing key simply yields a null element here, because
        /// casting null to string does not throw, unlike the value-type variants.
        /// </summary>
        public static List<string> GetStringList(string key, int count, System.Collections.IDictionary source)
        {
            return GetList<string>(key, count, source);
        }

        /// <summary>
        /// Fixes T to bool for GetList; MiniJSON returns JSON true and false as boxed bool, so
        /// entries written from bool values unbox cleanly.
        /// </summary>
        public static List<bool> GetBoolList(string key, int count, System.Collections.IDictionary source)
        {
            return GetList<bool>(key, count, source);
        }

        /// <summary>
        /// Reads count values stored under key + "_" + index, the layout SetList writes. The result
        /// is in index order, so element i of the list came from key + "_" + i.
        /// </summary>
        public static List<T> GetList<T>(string key, int count, System.Collections.IDictionary source)
        {
            // Capacity is preset to count; the loop adds exactly count items, so the list has
            // count entries or the call throws partway through. A count of 0 returns an empty list
            // without touching source.
            List<T> list = new List<T>(count);
            for (int i = 0; i < count; i++)
            {
                // Example: key "hp" and i = 2 give "hp_2", the name SetList uses for the third
                // element of an array passed with the same key.
                string innerKey = key + "_" + i;
                // The cast is an unboxing, so the stored object must be boxed as exactly T. A
                // missing key returns null from the IDictionary indexer, which throws
                // NullReferenceException for value types and gives a null element for string.
                list.Add((T) source[innerKey]);
            }
            return list;
        }

        /// <summary>
        /// Copies the list to an array and delegates, so both overloads produce identical keys and
        /// values for the same contents.
        /// </summary>
        public static Hashtable SetList<T>(string key, List<T> list)
        {
            return SetList<T>(key, list.ToArray());
        }

        /// <summary>
        /// Builds a new table holding one entry per element, keyed key + "_" + index. An empty
        /// array gives an empty table. Hashtable.Add would throw on a repeated key, but each index
        /// produces a distinct name under the same prefix.
        /// </summary>
        public static Hashtable SetList<T>(string key, T[] list)
        {
            Hashtable h = new Hashtable();
            for (int i = 0; i < list.Length; i++)
            {
                // Example: key "t" and an array of three ids give entries "t_0", "t_1" and "t_2",
                // which GetList reads back when given "t" and a count of 3.
                h.Add(key + "_" + i, list[i]);
            }
            return h;
        }

        /// <summary>
        /// Builds the slot suffix for a unit. Player-side units use the bare index and enemy-side
        /// units put the WaveEnemy header before it, so a player unit and an enemy unit at the same
        /// index still get different suffixes.
        /// </summary>
        public static string CreateKey(bool isPlayerSide, int index)
        {
            // Example: (true, 3) gives "3", while (false, 3) gives
            // ResumeData.WaveEnemy.KeyName.header followed by "3". string.Empty + index converts
            // the int to its decimal text.
            return isPlayerSide ? string.Empty + index : ResumeData.WaveEnemy.KeyName.header + index;
        }

        /// <summary>
        /// Turns a hex code written by ToColorCode back into a Unity Color.
        /// </summary>
        public static Color ToColor(string target)
        {
            // Black is only the variable's starting value, because TryParseHtmlString assigns the
            // out argument. The method returns whatever color that call leaves there; the boolean
            // result is not consulted.
            Color color = Color.black;
            // ToColorCode writes its hex digits without a leading '#', so the '#' is added here
            // before parsing. Example: "FF0000FF" becomes "#FF0000FF", which parses to opaque red.
            ColorUtility.TryParseHtmlString("#" + target, out color);
            return color;
        }

        /// <summary>
        /// Writes eight hex digits in RRGGBBAA order with no '#'. Opaque red gives "FF0000FF", and
        /// ToColor reverses it. Alpha is kept, so transparency survives the round trip.
        /// </summary>
        public static string ToColorCode(Color target)
        {
            return ColorUtility.ToHtmlStringRGBA(target);
        }

        /// <summary>
        /// Writes and reads whole characters. Party writers gather CharacterStatus objects from the
        /// battle singletons and store each one under a numbered slot key. SerializeCharacter
        /// flattens one status into a table whose keys end with that slot key, and
        /// DeserializeCharacter rebuilds a ResumeData.Character from it.
        /// </summary>
        public static class Character
        {
            /// <summary>
            /// Fills one table with the player's main units, then the support units, then, outside
            /// History arena battles, the ISHVPL and PLIDX player entries. Each helper adds its own
            /// count key and uses its own slot keys, so the three parts share one table without
            /// clashing.
            /// </summary>
            public static Hashtable SerializePlayerParty()
            {
                Hashtable h = new Hashtable();
                // Only each controller's Status goes into the record; the CharacterCtrl objects
                // are used just to reach it.
                List<CharacterStatus> characterStatus = new List<CharacterStatus>();
                List<CharacterCtrl> units = BattleParty.Instance.Units;
                for (int i = 0; i < units.Count; i++)
                {
                    characterStatus.Add(units[i].Status);
                }
                // Writes MainCount and one subtable per main unit, keyed mainUnit + 0, mainUnit +
                // 1 and so on, in the order of BattleParty.Instance.Units.
                SerializeCharacter(h, characterStatus);


                // SupportUnits already holds statuses. They are copied into a new list so the
                // support helper receives the same list type as the main-unit helper.
                List<CharacterStatus> supportCharacterStatus = new List<CharacterStatus>();
                List<CharacterStatus> supportStatus = BattleParty.Instance.SupportUnits;
                for (int i = 0; i < supportStatus.Count; i++)
                {
                    supportCharacterStatus.Add(supportStatus[i]);
                }
                // Support slot numbers continue after Constant.PartyFrontNumMax instead of
                // starting at 0; Common.DeserializeParty rebuilds the same numbers to find them.
                SerializeSupportCharacter(h, supportCharacterStatus);


                // In History arena mode this entry is left out. DeserializePlayerCharacter then
                // finds no ISHVPL key and returns -1.
                if (ArenaUtils.GetSelectArenaType() != Constant.Arena.ArenaType.History)
                {
                    SerializePlayerCharacter(h);
                }

                return h;
            }

            /// <summary>
            /// Builds the same table shape as SerializePlayerParty from the enemy lists, and adds
            /// summons when any exist. No ISHVPL or PLIDX entries are written for this side.
            /// </summary>
            public static Hashtable SerializeEnemyParty()
            {
                Hashtable h = new Hashtable();

                List<CharacterStatus> characterStatus = new List<CharacterStatus>();
                List<CharacterCtrl> units = BattleParty.Instance.EnemyUnits;
                for (int i = 0; i < units.Count; i++)
                {
                    characterStatus.Add(units[i].Status);
                }
                // The enemy main units use the same mainUnit slot keys as the player side; the two
                // sides sit in separate tables, so the keys do not collide.
                SerializeCharacter(h, characterStatus);

                List<CharacterStatus> supportCharacterStatus = new List<CharacterStatus>();
                List<CharacterStatus> supportStatus = BattleParty.Instance.EnemySuppoertUnits;
                for (int i = 0; i < supportStatus.Count; i++)
                {
                    supportCharacterStatus.Add(supportStatus[i]);
                }
                SerializeSupportCharacter(h, supportCharacterStatus);

                // Summons are read only from the first entry of CreatedEnemiesBuffer. SummonCount
                // is written only when that buffer has at least one entry, and
                // DeserializeSummonParty checks for the key and returns an empty list when it is
                // missing.
                if (EnemiesBuffer.Instance.CreatedEnemiesBuffer.Count > 0)
                {
                    List<CharacterStatus> summonCharacterStatus = new List<CharacterStatus>();
                    // Indexing [0] needs the Count check above; with an empty buffer this line
                    // would throw ArgumentOutOfRangeException.
                    List<CharacterCtrl> summon = EnemiesBuffer.Instance.CreatedEnemiesBuffer[0].summonEnemies;
                    for (int i = 0; i < summon.Count; i++)
                    {
                        summonCharacterStatus.Add(summon[i].Status);
                    }
                    SerializeSummonCharacter(h, summonCharacterStatus);
                }

                return h;
            }

            /// <summary>
            /// Gives each voice its own subtable under baseKey + index, and suffixes that voice's
            /// fields with the same key. Example: baseKey "B" gives subtables "B0" and "B1", with
            /// fields such as Voice.Id + "B0".
            /// </summary>
            public static Hashtable SerializeCharacterVoiceList(string baseKey, List<ParsedCharacterVoice> list)
            {
                Hashtable h = new Hashtable();
                for (int i = 0; i < list.Count; i++)
                {
                    // The same key serves twice, once as the subtable's name and once as the
                    // suffix inside it, which is the pairing DeserializeCharacterVoice expects.
                    h.Add(baseKey + i, SerializeCharacterVoice(baseKey + i, list[i]));
                }
                return h;
            }

            /// <summary>
            /// Writes six fields, each under a Voice key constant followed by baseKey. The ids and
            /// category stay whole numbers, so MiniJSON returns them as long and the reader casts
            /// them that way.
            /// </summary>
            public static Hashtable SerializeCharacterVoice(string baseKey, ParsedCharacterVoice list)
            {
                Hashtable h = new Hashtable();
                h.Add(ResumeData.Character.KeyName.Voice.Id + baseKey, list.Id);
                h.Add(ResumeData.Character.KeyName.Voice.Category + baseKey, list.Category);
                h.Add(ResumeData.Character.KeyName.Voice.Timing + baseKey, list.Timing);
                h.Add(ResumeData.Character.KeyName.Voice.CharacterId + baseKey, list.CharacterId);
                h.Add(ResumeData.Character.KeyName.Voice.Words + baseKey, list.Words);
                h.Add(ResumeData.Character.KeyName.Voice.VoiceId + baseKey, list.VoiceId);
                return h;
            }

            /// <summary>
            /// This overload expects ParsedCharacterVoice objects stored directly under baseKey +
            /// index. It does not accept the subtables SerializeCharacterVoiceList writes; the
            /// IDictionary overload reads those.
            /// </summary>
            public static List<ParsedCharacterVoice> DeserializeCharacterVoiceList(string baseKey, int count, Hashtable source)
            {
                List<ParsedCharacterVoice> list = new List<ParsedCharacterVoice>();
                for (int i = 0; i < count; i++)
                {
                    // Each element is cast straight to ParsedCharacterVoice, so any other object
                    // type under baseKey + index throws InvalidCastException.
                    list.Add((ParsedCharacterVoice) source[baseKey + i]);
                }
                return list;
            }

            /// <summary>
            /// Here source is the character table. Each pass looks up the voice-list subtable
            /// stored under CharacterVoiceList + baseKey and asks for the voice at baseKey + i,
            /// matching what SerializeCharacter and SerializeCharacterVoiceList wrote.
            /// </summary>
            public static List<ParsedCharacterVoice> DeserializeCharacterVoiceList(string baseKey, int count, IDictionary source)
            {
                List<ParsedCharacterVoice> list = new List<ParsedCharacterVoice>();
                for (int i = 0; i < count; i++)
                {
                    // count must not exceed the number of voices written; an index with no
                    // subtable makes DeserializeCharacterVoice read a null table and throw.
                    list.Add(DeserializeCharacterVoice(baseKey + i, (IDictionary)source[ResumeData.Character.KeyName.CharacterVoiceList + baseKey]));
                }
                return list;
            }

            /// <summary>
            /// Works on two levels. source[baseKey] is the voice's own subtable, and every field
            /// key inside it ends with that same baseKey.
            /// </summary>
            public static ParsedCharacterVoice DeserializeCharacterVoice(string baseKey, IDictionary source)
            {
                ParsedCharacterVoice list = new ParsedCharacterVoice();
                // If the voice subtable is missing, h is null and the first field read throws
                // NullReferenceException.
                IDictionary h = (IDictionary) source[baseKey];
                // The four numeric fields are unboxed as long because MiniJSON returns whole
                // numbers that way; Words and VoiceId are strings.
                list.Id = (long) h[ResumeData.Character.KeyName.Voice.Id + baseKey];
                list.Category = (long) h[ResumeData.Character.KeyName.Voice.Category + baseKey];
                list.Timing = (long) h[ResumeData.Character.KeyName.Voice.Timing + baseKey];
                list.CharacterId = (long) h[ResumeData.Character.KeyName.Voice.CharacterId + baseKey];
                list.Words = (string) h[ResumeData.Character.KeyName.Voice.Words + baseKey];
                list.VoiceId = (string) h[ResumeData.Character.KeyName.Voice.VoiceId + baseKey];
                return list;
            }

            /// <summary>
            /// Returns one table per unit, in list order, as an array. Each slot suffix comes from
            /// CreateKey, so player units at positions 0 and 1 get baseKey + "0" and baseKey + "1",
            /// while enemy units get the enemy header between baseKey and the position.
            /// </summary>
            public static Hashtable[] SerializeUnitStatus(string baseKey, List<CharacterStatus> units)
            {
                Hashtable[] list = new Hashtable[units.Count];
                for (int i = 0; i < list.Length; i++)
                {
                    // The position i in the list is used for the suffix, not the unit's own Index
                    // property.
                    list[i] = SerializeCharacter(baseKey + CreateKey(units[i].IsPlayerSide, i), units[i]);
                }
                return list;
            }

            /// <summary>
            /// Adds MainCount, then one subtable per unit under mainUnit + index. Each subtable's
            /// keys end with the same slot key. Calling this twice on one table throws, because
            /// Hashtable.Add rejects the repeated MainCount key.
            /// </summary>
            static Hashtable SerializeCharacter(Hashtable tabel, List<CharacterStatus> statusList)
            {
                // The count is stored next to the slots so the reader knows how many mainUnit keys
                // to visit; the table holds no other record of the number.
                tabel.Add(Next.Resume.ResumeData.Player.KeyName.MainCount, statusList.Count);
                for (int i = 0; i < statusList.Count; i++)
                {
                    CharacterStatus status = statusList[i];
                    // Example: the third unit is stored under mainUnit + "2", and its HP key
                    // inside is Hp + mainUnit + "2".
                    string baseKey = Next.Resume.ResumeData.Party.ColumnName.mainUnit + i;
                    tabel.Add(baseKey, Character.SerializeCharacter(baseKey, status));
                }

                return tabel;
            }

            /// <summary>
            /// Adds SupportCount and one subtable per support unit. Slot numbers start at
            /// Constant.PartyFrontNumMax: with a front maximum of N, the units go to supportUnit +
            /// N, supportUnit + (N + 1) and so on.
            /// </summary>
            static Hashtable SerializeSupportCharacter(Hashtable tabel, List<CharacterStatus> statusList)
            {
                tabel.Add(Next.Resume.ResumeData.Player.KeyName.SupportCount, statusList.Count);
                for (int i = 0; i < statusList.Count; i++)
                {
                    CharacterStatus status = statusList[i];
                    // The offset is applied before converting to text, so
                    // Constant.PartyFrontNumMax + i is added as numbers and then appended as one
                    // decimal value.
                    string baseKey = Resume.ResumeData.Party.ColumnName.supportUnit + (Constant.PartyFrontNumMax + i);
                    tabel.Add(baseKey, Character.SerializeCharacter(baseKey, status));
                }

                return tabel;
            }

            /// <summary>
            /// Adds SummonCount and one subtable per summoned unit under summonUnit + index,
            /// starting at zero. DeserializeSummonParty reads the same keys.
            /// </summary>
            static Hashtable SerializeSummonCharacter(Hashtable tabel, List<CharacterStatus> statusList)
            {
                tabel.Add(Next.Resume.ResumeData.Player.KeyName.SummonCount, statusList.Count);
                for (int i = 0; i < statusList.Count; i++)
                {
                    CharacterStatus status = statusList[i];
                    // Summon slots start at 0 because their column name already separates them
                    // from main and support slots.
                    string baseKey = Resume.ResumeData.Party.ColumnName.summonUnit + i;
                    tabel.Add(baseKey, Character.SerializeCharacter(baseKey, status));
                }

                return tabel;
            }

            /// <summary>
            /// Flattens one status into a single table whose keys are all a KeyName constant
            /// followed by baseKey. Sub-objects such as equipment, resists, the model, voices,
            /// buffs and skills become nested tables or arrays under their own suffixed keys. Whole
            /// numbers and enums are stored as numbers, and floats as strings, so
            /// DeserializeCharacter can unbox to long or float.Parse each value back.
            /// </summary>
            public static Hashtable SerializeCharacter(string baseKey, CharacterStatus status)
            {
                long characterFormId = status.CharacterFormId;
                long characterId = status.CharacterId;
                long waveEnemyId = status.WaveEnemyId;
                long enemyId = status.EnemyId;
                string iconImageId = status.IconImageId;
                string name = status.Name;
                // SP keeps only its current value, while HP below keeps both current and maximum;
                // the reader restores the same pair of HP values.
                int sp = status.SP.Value;
                // SkillPointRevocerTime is stored as text because MiniJSON would hand a number
                // back as double and the reader expects a string to parse.
                string spGauge = status.SkillPointRevocerTime.ToString();
                long controllerId = status.AnimatorControllerId;
                int hp = status.HP.Value;
                int hpMax = status.HP.MaxValue;
                int element = (int) status.Element;
                int baseType = (int) status.BaseType;
                int weaponType = (int) status.Weapon;
                int hitCount = status.HitCount;
                int index = status.Index;
                int level = status.Level;
                int power = status.Power;
                int defense = status.Defense;
                string recover = status.Recover.ToString();
                int spped = status.Speed;
                int additionalPower = status.AdditionalPower;
                int additionalDefense = status.AdditionalDefense;
                string additionalRecover = status.AdditionalRecover.ToString();
                int size = (int) status.Size;
                // The normal, guard and rengeki finish skills are each recorded as a presence
                // flag, 1 when set and 0 when null; the skill tables themselves are written
                // further down.
                int hasNormalData = (status.NormalSkillData == null) ? 0 : 1;
                int hasGuardSKillData = (status.GuardSkillData == null) ? 0 : 1;
                // The four passive counts are taken before the lists are serialized and stored
                // beside them, because the reader needs a count to know how many array elements to
                // read.
                int supportSkillDataCount = status.SupportAbillityData.Count;
                int equipmentAbillityDataCount = status.EquipmentAbillityData.Count;
                int leaderSkillDataCount = status.LeaderAbillityData.Count;
                int hartyAbillityDataCount = status.HartyAbillity.Count;
                int rengekiFinishDataCount = status.RengekiFinishData == null ? 0 : 1;

                int turnCount = status.TurnCount;
                bool isPlayerSide = status.IsPlayerSide;
                bool isPlayerModel = status.IsPlayerModel;

                // Equipment slots are numbered 0 to 4 in the order weapon, top, bottom, head,
                // back. SerializeEquipment appends the number to baseKey, and DeserializeCharacter
                // passes the same numbers for each slot; an empty slot is stored as null.
                Hashtable weaponStatus = Equipment.SerializeEquipment(baseKey, 0, status.WeaponStatus);
                Hashtable topArmor = Equipment.SerializeEquipment(baseKey, 1, status.TopArmorStatus);
                Hashtable bottomArmor = Equipment.SerializeEquipment(baseKey, 2, status.BottomArmorStatus);
                Hashtable headArmor = Equipment.SerializeEquipment(baseKey, 3, status.HeadArmorStatus);
                Hashtable backArmor = Equipment.SerializeEquipment(baseKey, 4, status.BackArmorStatus);

                // The resist entry is always a table, even for a null group, because
                // SerializeResistGroup then writes a zero count; the custom model becomes null
                // when the status has none.
                Hashtable resistGroup = Resist.SerializeResistGroup(baseKey, status.ResistGroup);
                Hashtable customChara = CharacterModel.SerializeCharacterInfo(baseKey, status.CustomChara);


                // The flinch rate is a float and goes out as a string; the current and maximum
                // flinch points are ints and stay numeric.
                string flinchingRate = status.FlinchingAmount.Rate.ToString();
                int flinchingValue = status.FlinchingAmount.Point.Value;
                int flinchingMaxValue = status.FlinchingAmount.Point.MaxValue;
                bool enemyFlag = status.IsNPC;
                int activeAmountMax = status.ActiveAmountMax;
                int attackType = (int) status.AttackType;
                int attackRageType = (int) status.AttackRangeType;
                long voiceSetId = status.VoiceSetId;
                // Holds the enchant count. It is written under the buff count key below, where
                // DeserializeCharacter reads it to size the buff list.
                int voiceCount = status.Enchants.Count;
                // Every key added below must match a read in DeserializeCharacter. A renamed or
                // dropped key makes that reader unbox a null entry and throw, and a repeated key
                // makes Hashtable.Add throw here.
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Character.KeyName.CharacterFormId + baseKey, characterFormId);
                dst.Add(ResumeData.Character.KeyName.CharacterId + baseKey, characterId);
                dst.Add(ResumeData.Character.KeyName.WaveEnemyId + baseKey, waveEnemyId);
                dst.Add(ResumeData.Character.KeyName.EnemyId + baseKey, enemyId);
                dst.Add(ResumeData.Character.KeyName.IconImageId + baseKey, iconImageId);
                dst.Add(ResumeData.Character.KeyName.Name + baseKey, name);
                dst.Add(ResumeData.Character.KeyName.AddSp + baseKey, sp);
                dst.Add(ResumeData.Character.KeyName.SpGauge + baseKey, spGauge);
                dst.Add(ResumeData.Character.KeyName.ControllerId + baseKey, controllerId);
                dst.Add(ResumeData.Character.KeyName.Hp + baseKey, hp);
                dst.Add(ResumeData.Character.KeyName.HpMax + baseKey, hpMax);
                dst.Add(ResumeData.Character.KeyName.Element + baseKey, element);
                dst.Add(ResumeData.Character.KeyName.BaseType + baseKey, baseType);
                dst.Add(ResumeData.Character.KeyName.Weapon + baseKey, weaponType);
                dst.Add(ResumeData.Character.KeyName.HitCount + baseKey, hitCount);
                dst.Add(ResumeData.Character.KeyName.Index + baseKey, index);
                dst.Add(ResumeData.Character.KeyName.Level + baseKey, level);
                dst.Add(ResumeData.Character.KeyName.Power + baseKey, power);
                dst.Add(ResumeData.Character.KeyName.Defense + baseKey, defense);
                dst.Add(ResumeData.Character.KeyName.Recover + baseKey, recover);
                dst.Add(ResumeData.Character.KeyName.Speed + baseKey, spped);
                dst.Add(ResumeData.Character.KeyName.AdditionalPower + baseKey, additionalPower);
                dst.Add(ResumeData.Character.KeyName.AdditionalDefense + baseKey, additionalDefense);
                dst.Add(ResumeData.Character.KeyName.AdditionalRecover + baseKey, additionalRecover);

                // Size is an enum and is stored as its int value, which the reader narrows back
                // from long before casting.
                dst.Add(ResumeData.Character.KeyName.Size + baseKey, size);

                // These three keys carry the presence flags computed above, next to the turn count
                // and the side and model flags.
                dst.Add(ResumeData.Character.KeyName.NormalSkillDataCount + baseKey, hasNormalData);
                dst.Add(ResumeData.Character.KeyName.RengekiFinishDataCount + baseKey, rengekiFinishDataCount);
                dst.Add(ResumeData.Character.KeyName.GuardSkillDataCount + baseKey, hasGuardSKillData);
                dst.Add(ResumeData.Character.KeyName.TurnCount + baseKey, turnCount);
                dst.Add(ResumeData.Character.KeyName.IsPlayerSide + baseKey, isPlayerSide);
                dst.Add(ResumeData.Character.KeyName.IsPlayerModel + baseKey, isPlayerModel);
                // The flinch rate goes in as the string made above; the reader calls float.Parse
                // on it.
                dst.Add(ResumeData.Character.KeyName.FlinchingAmountRate + baseKey, flinchingRate);
                dst.Add(ResumeData.Character.KeyName.FlinchingAmountValue + baseKey, flinchingValue);
                dst.Add(ResumeData.Character.KeyName.FlinchingAmountMax + baseKey, flinchingMaxValue);
                dst.Add(ResumeData.Character.KeyName.IsNPC + baseKey, enemyFlag);
                dst.Add(ResumeData.Character.KeyName.MaxActiveAmount + baseKey, activeAmountMax);
                dst.Add(ResumeData.Character.KeyName.AttackType + baseKey, attackType);
                dst.Add(ResumeData.Character.KeyName.AttackRange + baseKey, attackRageType);
                dst.Add(ResumeData.Character.KeyName.VoiceSetId + baseKey, voiceSetId);
                // The voice count and the voice subtables go in together. The reader skips the
                // subtable entirely when the count is 0, so a character with no voices needs only
                // an empty nested table here.
                dst.Add(ResumeData.Character.KeyName.VoiceCount + baseKey, status.CharacterVoiceList.Count);
                // SerializeCharacterVoiceList gets the plain baseKey, and
                // DeserializeCharacterVoiceList looks up this entry under the same
                // CharacterVoiceList + baseKey.
                dst.Add(ResumeData.Character.KeyName.CharacterVoiceList + baseKey, Character.SerializeCharacterVoiceList(baseKey, status.CharacterVoiceList));
                // The enchant count goes under the buff count key, because SerializeBuffList
                // writes one group of entries per enchant and the reader needs that number to read
                // them.
                dst.Add(ResumeData.Buff.KeyName.BuffCount + baseKey, voiceCount);


                // The buff entries go in one nested table; their keys end with baseKey and the
                // enchant index.
                dst.Add(ResumeData.Character.KeyName.Buff + baseKey, Enchant.SerializeBuffList(baseKey, status.Enchants));


                // Each single skill's inner keys use this outer key constant plus baseKey as their
                // suffix, so they cannot clash with the character's own keys. A null or zero-id
                // skill is stored as null.
                dst.Add(ResumeData.Character.KeyName.NormalSkillData + baseKey, Skill.SerializeSkillData(ResumeData.Character.KeyName.NormalSkillData + baseKey, status.NormalSkillData));
                dst.Add(ResumeData.Character.KeyName.GuardSkillData + baseKey, Skill.SerializeSkillData(ResumeData.Character.KeyName.GuardSkillData + baseKey, status.GuardSkillData));
                dst.Add(ResumeData.Character.KeyName.RengekiFinishData + baseKey, Skill.SerializeSkillData(ResumeData.Character.KeyName.RengekiFinishData + baseKey, status.RengekiFinishData));
                // The take-enchant table carries its own count inside, and it is stored under the
                // count's key as a whole table.
                dst.Add(ResumeData.Character.KeyName.TakeEnchantCount + baseKey, Enchant.SerializeTakeEnchant(baseKey, status.TakeEnchantCount));

                // The passive lists become Hashtable arrays, which MiniJSON writes as JSON arrays;
                // DeserializeCharacter reads them back as IList and walks them by index.
                dst.Add(ResumeData.Character.KeyName.LeaderSkillData + baseKey, Skill.SerializePassiveSkillCollectionList(ResumeData.Character.KeyName.LeaderSkillData + baseKey, status.LeaderAbillityData));
                dst.Add(ResumeData.Character.KeyName.SupportSkillData + baseKey, Skill.SerializePassiveSkillCollectionList(ResumeData.Character.KeyName.SupportSkillData + baseKey, status.SupportAbillityData));
                dst.Add(ResumeData.Character.KeyName.EquipmentAbillityData + baseKey, Skill.SerializePassiveSkillCollectionList(ResumeData.Character.KeyName.EquipmentAbillityData + baseKey, status.EquipmentAbillityData));
                dst.Add(ResumeData.Character.KeyName.HartyAbillityData + baseKey, Skill.SerializePassiveSkillCollectionList(ResumeData.Character.KeyName.HartyAbillityData + baseKey, status.HartyAbillity));


                // These counts tell DeserializeCharacter how many elements to read from each
                // passive array above.
                dst.Add(ResumeData.Character.KeyName.LeaderSkillDataCount + baseKey, leaderSkillDataCount);
                dst.Add(ResumeData.Character.KeyName.SupportSkillDataCount + baseKey, supportSkillDataCount);
                dst.Add(ResumeData.Character.KeyName.EquipmentAbillityDataCount + baseKey, equipmentAbillityDataCount);
                dst.Add(ResumeData.Character.KeyName.HartyAbillityDataCount + baseKey, hartyAbillityDataCount);

                // The five equipment tables built earlier are stored here; entries for empty slots
                // hold null.
                dst.Add(ResumeData.Character.KeyName.WeaponStatus + baseKey, weaponStatus);
                dst.Add(ResumeData.Character.KeyName.TopArmorStatus + baseKey, topArmor);
                dst.Add(ResumeData.Character.KeyName.BottomArmorStatus + baseKey, bottomArmor);
                dst.Add(ResumeData.Character.KeyName.HeadArmorStatus + baseKey, headArmor);
                dst.Add(ResumeData.Character.KeyName.BackArmorStatus + baseKey, backArmor);

                // The model table can be null; the reader then substitutes a new Information.
                dst.Add(ResumeData.Character.KeyName.CustomCharInfo + baseKey, customChara);
                dst.Add(ResumeData.Character.KeyName.ResistGroup + baseKey, resistGroup);

                // The count key is written only when the dictionary exists. DeserializeCharacter
                // checks for it and treats its absence as zero animations.
                if (status.SkillAnimations != null)
                {
                    dst.Add(ResumeData.Character.KeyName.SkillAnimationsCount + baseKey, status.SkillAnimations.Count);

                    // Entries are numbered in dictionary enumeration order. Example: baseKey "B"
                    // and the second entry give SkillAnimation.Key + "B1" and SkillAnimation.Value
                    // + "B1".
                    int i = 0;
                    foreach (var skillAnims in status.SkillAnimations)
                    {
                        // Key and value are stored as separate entries with the same suffix, so
                        // the reader can pair them up again by index.
                        dst.Add(ResumeData.Character.KeyName.SkillAnimation.Key + baseKey + i, skillAnims.Key);
                        dst.Add(ResumeData.Character.KeyName.SkillAnimation.Value + baseKey + i, skillAnims.Value);
                        ++i;
                    }
                }

                return dst;
            }

            /// <summary>
            /// Reverses SerializeCharacter key for key. A null table gives null, and any other
            /// missing key throws when its null entry is unboxed. Each int or enum is unboxed to
            /// long first, because MiniJSON returns whole numbers that way, then narrowed; values
            /// written from floats are parsed back from strings.
            /// </summary>
            public static ResumeData.Character DeserializeCharacter(string baseKey, IDictionary source)
            {
                // Returning null here lets DeserializePlayerCharacter and the party readers skip a
                // missing character table without an exception.
                if (source == null) return null;

                // Ids stay long, exactly as MiniJSON returns them, so no narrowing happens here.
                long characterFormId = (long) source[ResumeData.Character.KeyName.CharacterFormId + baseKey];
                long characterId = (long) source[ResumeData.Character.KeyName.CharacterId + baseKey];
                long waveEnemyId = (long) source[ResumeData.Character.KeyName.WaveEnemyId + baseKey];
                long enemyId = (long) source[ResumeData.Character.KeyName.EnemyId + baseKey];
                string iconImageId = (string) source[ResumeData.Character.KeyName.IconImageId + baseKey];
                string name = (string) source[ResumeData.Character.KeyName.Name + baseKey];
                // Enums go through int because the writer stored each enum's int value. Example: a
                // stored 3L becomes the int 3 and then the Element whose value is 3.
                Constant.Element element = (Constant.Element) (int) (long) source[ResumeData.Character.KeyName.Element + baseKey];
                Constant.BaseModelType baseType = (Constant.BaseModelType) (int) (long) source[ResumeData.Character.KeyName.BaseType + baseKey];
                Constant.WeaponType weaponType = (Constant.WeaponType) (int) (long) source[ResumeData.Character.KeyName.Weapon + baseKey];

                // The double cast unboxes the long first; a direct (int) on the boxed object would
                // throw InvalidCastException.
                int hitCount = (int) (long) source[ResumeData.Character.KeyName.HitCount + baseKey];
                int index = (int) (long) source[ResumeData.Character.KeyName.Index + baseKey];
                int hp = (int) (long) source[ResumeData.Character.KeyName.Hp + baseKey];
                int hpMax = (int) (long) source[ResumeData.Character.KeyName.HpMax + baseKey];
                int sp = (int) (long) source[ResumeData.Character.KeyName.AddSp + baseKey];
                // The SP gauge, recover and additional recover come back from the strings the
                // writer made with ToString, and float.Parse turns them into numbers again.
                float spGauge = float.Parse((string) source[ResumeData.Character.KeyName.SpGauge + baseKey]);
                long controllerId = (long) source[ResumeData.Character.KeyName.ControllerId + baseKey];

                int level = (int) (long) source[ResumeData.Character.KeyName.Level + baseKey];
                int power = (int) (long) source[ResumeData.Character.KeyName.Power + baseKey];
                int defense = (int) (long) source[ResumeData.Character.KeyName.Defense + baseKey];
                float recover = float.Parse((string) source[ResumeData.Character.KeyName.Recover + baseKey]);
                int speed = (int) (long) source[ResumeData.Character.KeyName.Speed + baseKey];
                int additionalPower = (int) (long) source[ResumeData.Character.KeyName.AdditionalPower + baseKey];
                int additionalDefense = (int) (long) source[ResumeData.Character.KeyName.AdditionalDefense + baseKey];
                float additionalRecover = float.Parse((string) source[ResumeData.Character.KeyName.AdditionalRecover + baseKey]);
                Constant.Size size = (Constant.Size) (int) (long) source[ResumeData.Character.KeyName.Size + baseKey];

                // A null nested table means the skill was absent or had a non-positive id.
                // DeserializeSkill then returns null and the character gets no normal skill.
                ResumeData.Skill normalSkillData = Skill.DeserializeSkill(ResumeData.Character.KeyName.NormalSkillData + baseKey, (IDictionary) source[ResumeData.Character.KeyName.NormalSkillData + baseKey]);
                // The skill wrapper is unwrapped to its BattleDataSkill, and a missing skill stays
                // null instead of throwing.
                BattleDataSkill skill = normalSkillData != null ? normalSkillData.Data : null;

                ResumeData.Skill guardSkillData = Skill.DeserializeSkill(ResumeData.Character.KeyName.GuardSkillData + baseKey, (IDictionary) source[ResumeData.Character.KeyName.GuardSkillData + baseKey]);
                BattleDataSkill guardSkill = guardSkillData != null ? guardSkillData.Data : null;


                // The four passive counts are read now, but the lists are filled only after the
                // character object exists.
                int supportCount = (int) (long) source[ResumeData.Character.KeyName.SupportSkillDataCount + baseKey];
                int equipmentCount = (int) (long) source[ResumeData.Character.KeyName.EquipmentAbillityDataCount + baseKey];
                int leaderCount = (int) (long) source[ResumeData.Character.KeyName.LeaderSkillDataCount + baseKey];
                int pluralityCount = (int) (long) source[ResumeData.Character.KeyName.HartyAbillityDataCount + baseKey];
                // The rengeki finish skill follows the same pattern as the normal and guard
                // skills: nested table, null when absent, then unwrapped to Data.
                ResumeData.Skill rengekiFinishData = Skill.DeserializeSkill(ResumeData.Character.KeyName.RengekiFinishData + baseKey, (IDictionary) source[ResumeData.Character.KeyName.RengekiFinishData + baseKey]);
                BattleDataSkill renekiFinishSkill1 = rengekiFinishData == null ? null : rengekiFinishData.Data;
                // The take-enchant table is stored under the count's key; its count is inside it.
                Dictionary<Constant.EnchantType, int> takeEnchant = Enchant.DeserializeTakeEnchant(baseKey, (IDictionary) source[ResumeData.Character.KeyName.TakeEnchantCount + baseKey]);
                // The resist group comes from the nested table stored under ResistGroup + baseKey,
                // which SerializeCharacter writes for every character.
                BattleDataResistGroup resistGroup = Resist.DeserializeResistGroup(baseKey, source);
                // This count came from the status's enchant list, and it sets how many buff
                // entries the nested table is expected to hold.
                int buffCount = (int) (long) source[ResumeData.Buff.KeyName.BuffCount + baseKey];
                // The buff entries are read from their nested table using baseKey and each index,
                // as SerializeBuffList wrote them.
                List<ResumeData.Buff> buffs = Enchant.DeserializeBuffList(baseKey, buffCount, (IDictionary) source[ResumeData.Character.KeyName.Buff + baseKey]);


                // Booleans come back from MiniJSON as boxed bool and unbox directly.
                int turnCount = (int) (long) source[ResumeData.Character.KeyName.TurnCount + baseKey];
                bool isPlayerSide = (bool) source[ResumeData.Character.KeyName.IsPlayerSide + baseKey];
                bool isPlayerModel = (bool) source[ResumeData.Character.KeyName.IsPlayerModel + baseKey];

                // DeserializeEquipment returns a zero-id placeholder for an empty slot, so .Data
                // is taken without a null check. The slot numbers 0 to 4 match those
                // SerializeCharacter used.
                BattleDataEquipment weaponData = ArenaBattleHistoryParser.Equipment.DeserializeEquipment(baseKey, 0, (IDictionary) source[ResumeData.Character.KeyName.WeaponStatus + baseKey]).Data;
                BattleDataEquipment topArmor = ArenaBattleHistoryParser.Equipment.DeserializeEquipment(baseKey, 1, (IDictionary) source[ResumeData.Character.KeyName.TopArmorStatus + baseKey]).Data;
                BattleDataEquipment bottomArmor = ArenaBattleHistoryParser.Equipment.DeserializeEquipment(baseKey, 2, (IDictionary) source[ResumeData.Character.KeyName.BottomArmorStatus + baseKey]).Data;
                BattleDataEquipment headArmor = ArenaBattleHistoryParser.Equipment.DeserializeEquipment(baseKey, 3, (IDictionary) source[ResumeData.Character.KeyName.HeadArmorStatus + baseKey]).Data;
                BattleDataEquipment backArmor = ArenaBattleHistoryParser.Equipment.DeserializeEquipment(baseKey, 4, (IDictionary) source[ResumeData.Character.KeyName.BackArmorStatus + baseKey]).Data;


                // The model table is read with the plain baseKey, matching
                // SerializeCharacterInfo's suffix.
                ResumeData.CharacterModel characterModel = CharacterModel.DeserializeCharacterInfo(baseKey, (IDictionary) source[ResumeData.Character.KeyName.CustomCharInfo + baseKey]);
                // With no model table, a default Information is used, so the character always has
                // a model object.
                Next.Character.Information customChar = characterModel != null ? characterModel.Data : new Information();


                // The flinch rate arrives as a string and is parsed, while the current and maximum
                // points are narrowed from long.
                float flinchingRate = float.Parse((string) source[ResumeData.Character.KeyName.FlinchingAmountRate + baseKey]);
                int flinchingValue = (int) (long) source[ResumeData.Character.KeyName.FlinchingAmountValue + baseKey];
                int flinchingMaxValue = (int) (long) source[ResumeData.Character.KeyName.FlinchingAmountMax + baseKey];
                bool enemyFlag = (bool) source[ResumeData.Character.KeyName.IsNPC + baseKey];
                int activeAmountMax = (int) (long) source[ResumeData.Character.KeyName.MaxActiveAmount + baseKey];
                Constant.AttackType attackType = (Constant.AttackType) (int) (long) source[ResumeData.Character.KeyName.AttackType + baseKey];
                Constant.AttackRangeType attackRange = (Constant.AttackRangeType) (int) (long) source[ResumeData.Character.KeyName.AttackRange + baseKey];
                int voiceCount = (int) (long) source[ResumeData.Character.KeyName.VoiceCount + baseKey];
                List<ParsedCharacterVoice> voiceList = new List<ParsedCharacterVoice>();
                // With a zero count the voice subtable is never looked up, so a character with no
                // voices is read without it.
                if (voiceCount != 0)
                {
                    voiceList = Character.DeserializeCharacterVoiceList(baseKey, voiceCount, source);
                }
                // The voice set id stays long, the type MiniJSON returns.
                long voiceSetId = (long) source[ResumeData.Character.KeyName.VoiceSetId + baseKey];
                Dictionary<string, string> skillAnimations = new Dictionary<string, string>();
                int skillAnimCount = 0;
                // A missing count key means the writer had no SkillAnimations dictionary; the loop
                // below then runs zero times and the dictionary stays empty.
                if (source.Contains(ResumeData.Character.KeyName.SkillAnimationsCount + baseKey))
                {
                    skillAnimCount = (int) (long) source[ResumeData.Character.KeyName.SkillAnimationsCount + baseKey];
                }
                for (int i = 0; i < skillAnimCount; ++i)
                {
                    // Dictionary.Add throws on a repeated key; the writer enumerated a dictionary,
                    // so the keys it stored are distinct.
                    skillAnimations.Add((string) source[ResumeData.Character.KeyName.SkillAnimation.Key + baseKey + i], (string) source[ResumeData.Character.KeyName.SkillAnimation.Value + baseKey + i]);
                }

                // The four passive lists are passed as null here and set afterwards, because
                // converting them needs status.Data, which exists only once this constructor has
                // run.
                ResumeData.Character status = new ResumeData.Character(characterFormId, characterId, waveEnemyId, enemyId, iconImageId, name, element, baseType, weaponType, hitCount, index, hp,
                    hpMax, sp, spGauge, buffs, null, controllerId, level, power, defense, recover, speed, additionalPower, additionalDefense,
                    additionalRecover, size, skill, guardSkill, null, null, null, null, renekiFinishSkill1, takeEnchant, resistGroup,
                    turnCount, isPlayerSide, isPlayerModel, weaponData, topArmor, bottomArmor, headArmor, backArmor, customChar,
                    flinchingRate, flinchingValue, flinchingMaxValue, enemyFlag, activeAmountMax, attackType, attackRange,
                    voiceList, voiceSetId, skillAnimations);
                // Each passive list is read from its JSON array under the matching key, with the
                // count read earlier, and converted against the new character's data; the three
                // lines below follow the same order.
                status.Data.SupportAbillityData = Next.Resume.ResumeData.Skill.ConvResumeData2Skill(ArenaBattleHistoryParser.Skill.DeserializePassiveSkillCollectionList(Next.Resume.ResumeData.Character.KeyName.SupportSkillData + baseKey, supportCount, (IList)source[Next.Resume.ResumeData.Character.KeyName.SupportSkillData + baseKey]), status.Data, null);
                status.Data.EquipmentAbillityData = Next.Resume.ResumeData.Skill.ConvResumeData2Skill(ArenaBattleHistoryParser.Skill.DeserializePassiveSkillCollectionList(Next.Resume.ResumeData.Character.KeyName.EquipmentAbillityData + baseKey, equipmentCount, (IList)source[Next.Resume.ResumeData.Character.KeyName.EquipmentAbillityData + baseKey]), status.Data, null);
                status.Data.LeaderAbillityData = Next.Resume.ResumeData.Skill.ConvResumeData2Skill(ArenaBattleHistoryParser.Skill.DeserializePassiveSkillCollectionList(Next.Resume.ResumeData.Character.KeyName.LeaderSkillData + baseKey, leaderCount, (IList)source[Next.Resume.ResumeData.Character.KeyName.LeaderSkillData + baseKey]), status.Data, null);
                status.Data.HartyAbillity = Next.Resume.ResumeData.Skill.ConvResumeData2Skill(ArenaBattleHistoryParser.Skill.DeserializePassiveSkillCollectionList(Next.Resume.ResumeData.Character.KeyName.HartyAbillityData + baseKey, pluralityCount, (IList)source[Next.Resume.ResumeData.Character.KeyName.HartyAbillityData + baseKey]), status.Data, null);

                return status;
            }

            /// <summary>
            /// Records how to find the player character on replay. ISHVPL says whether the arena
            /// player unit is one of the party's Units; if so, PLIDX holds only its Index.
            /// Otherwise PLIDX holds the full serialized character, or is left out when there is no
            /// player unit.
            /// </summary>
            public static Hashtable SerializePlayerCharacter(Hashtable table)
            {
                // Contains compares the controller objects, so the result is true only when the
                // very same PlayerUnit instance sits in Units.
                bool isShardParty = ArenaBattleParty.Instance.Units.Contains(ArenaBattleParty.Instance.PlayerUnit);
                if (isShardParty)
                {
                    int arenaPlayerIndex = ArenaBattleParty.Instance.PlayerUnit.Status.Index;
                    // The literal keys ISHVPL and PLIDX must match the ones
                    // DeserializePlayerCharacter reads.
                    table.Add("ISHVPL", isShardParty);
                    table.Add("PLIDX", arenaPlayerIndex);
                }
                else
                {
                    table.Add("ISHVPL", isShardParty);
                    if (ArenaBattleParty.Instance.PlayerUnit != null)
                    {
                        // The character is keyed with BattleResumer.CreateKey(true,
                        // Constant.PlayerIndex), and DeserializePlayerCharacter builds the same
                        // key to read it back.
                        table.Add("PLIDX", Character.SerializeCharacter(BattleResumer.CreateKey(true, Constant.PlayerIndex), ArenaBattleParty.Instance.PlayerUnit.Status));
                    }
                }
                return table;
            }

            /// <summary>
            /// Uses the same ISHVPL and PLIDX layout for the rival player unit, but returns null
            /// instead of the table when the rival unit or its status is missing, so callers must
            /// handle a null result.
            /// </summary>
            public static Hashtable SerializeRivalPlayerCharacter(Hashtable table)
            {
                // This early return leaves the passed table untouched; nothing is added for a
                // missing rival.
                if (ArenaBattleParty.Instance.RivalPlayerUnit == null || ArenaBattleParty.Instance.RivalPlayerUnit.Status == null)
                {
                    return null;
                }
                // Membership is checked against the same Units list used for the player, so a
                // rival found there is stored by index only.
                bool isShardParty = ArenaBattleParty.Instance.Units.Contains(ArenaBattleParty.Instance.RivalPlayerUnit);
                if (isShardParty)
                {
                    int arenaPlayerIndex = ArenaBattleParty.Instance.RivalPlayerUnit.Status.Index;
                    table.Add("ISHVPL", isShardParty);
                    table.Add("PLIDX", arenaPlayerIndex);
                }
                else
                {
                    table.Add("ISHVPL", isShardParty);
                    table.Add("PLIDX", Character.SerializeCharacter(BattleResumer.CreateKey(true, Constant.PlayerIndex), ArenaBattleParty.Instance.RivalPlayerUnit.Status));
                }
                return table;
            }

            /// <summary>
            /// Returns the party index when ISHVPL is true, and -1 in every other case. On false,
            /// PLIDX should hold a character table, which is rebuilt and loaded into the arena
            /// player unit as a side effect.
            /// </summary>
            public static int DeserializePlayerCharacter(IDictionary source)
            {
                // A table written in History mode has no ISHVPL key, because SerializePlayerParty
                // skips the player entry there; such a table yields -1.
                if (source.Contains("ISHVPL") == false)
                {
                    return -1;
                }
                // The flag is a JSON boolean and unboxes directly to bool.
                bool hasIndex = (bool) source["ISHVPL"];
                if (hasIndex)
                {
                    // The index arrives as long from MiniJSON and is narrowed to int.
                    int arenaPlayerIndex = (int) (long) source["PLIDX"];
                    return arenaPlayerIndex;
                }
                else
                {
                    // A missing PLIDX reads as null; DeserializeCharacter then returns null and
                    // nothing is loaded.
                    ResumeData.Character status = DeserializeCharacter(BattleResumer.CreateKey(true, Constant.PlayerIndex), (IDictionary)source["PLIDX"]);
                    if (status != null)
                    {
                        // The rebuilt data is pushed into the live ArenaBattleParty player unit,
                        // so ArenaBattleParty.Instance and its PlayerUnit must exist before this
                        // runs.
                        ArenaBattleParty.Instance.PlayerUnit.Initialize(status.Data);
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Writes and reads the visual model Information. Every field is keyed by a CharacterModel
        /// KeyName constant followed by baseKey, enums are stored as ints, and colors as hex
        /// strings.
        /// </summary>
        public static class CharacterModel
        {
            /// <summary>
            /// Returns null for a null model. That is stored as JSON null and read back as null, so
            /// DeserializeCharacterInfo returns null too.
            /// </summary>
            public static Hashtable SerializeCharacterInfo(string baseKey, Information info)
            {
                // The early return means no keys exist for a missing model, so readers must check
                // the table for null instead of looking for individual keys.
                if (info == null) return null;

                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.CharacterModel.KeyName.BaseType + baseKey, (int) info.BaseType);
                dst.Add(ResumeData.CharacterModel.KeyName.WeaponType + baseKey, (int) info.WeaponType);
                dst.Add(ResumeData.CharacterModel.KeyName.BodySize + baseKey, (int) info.BodySize);
                dst.Add(ResumeData.CharacterModel.KeyName.BustSize + baseKey, (int) info.BustSize);
                // The four colors are stored as RRGGBBAA hex text through ToColorCode, because
                // MiniJSON has no color type.
                dst.Add(ResumeData.CharacterModel.KeyName.HairColor + baseKey, ToColorCode(info.HairColor));
                dst.Add(ResumeData.CharacterModel.KeyName.SkinColor + baseKey, ToColorCode(info.SkinColor));
                dst.Add(ResumeData.CharacterModel.KeyName.EyeColor + baseKey, ToColorCode(info.EyeColor));
                dst.Add(ResumeData.CharacterModel.KeyName.PatternColor + baseKey, ToColorCode(info.PatternColor));
                dst.Add(ResumeData.CharacterModel.KeyName.HairModelID + baseKey, info.HairModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.HairMaterialID + baseKey, info.HairMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.FaceModelID + baseKey, info.FaceModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.FaceMaterialID + baseKey, info.FaceMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.PatternTextureID + baseKey, info.PatternTextureID);
                dst.Add(ResumeData.CharacterModel.KeyName.WeaponModelID + baseKey, info.WeaponModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.WeaponMaterialID + baseKey, info.WeaponMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.WeaponSecondModelID + baseKey, info.WeaponSecondModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.WeaponSecondMaterialID + baseKey, info.WeaponSecondMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.TopArmorModelID + baseKey, info.TopArmorModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.TopArmorMaterialID + baseKey, info.TopArmorMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.BottomArmorModelID + baseKey, info.BottomArmorModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.BottomArmorMaterialID + baseKey, info.BottomArmorMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.BackArmorModelID + baseKey, info.BackArmorModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.BackArmorMaterialID + baseKey, info.BackArmorMaterialID);
                // The back and head armor equip types are enums and are stored as their int
                // values, next to their locate points.
                dst.Add(ResumeData.CharacterModel.KeyName.BackArmorEquipType + baseKey, (int) info.BackArmorEquipType);
                dst.Add(ResumeData.CharacterModel.KeyName.BackArmorLocatePoint + baseKey, info.BackArmorLocatePoint);
                dst.Add(ResumeData.CharacterModel.KeyName.HeadArmorModelID + baseKey, info.HeadArmorModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.HeadArmorMaterialID + baseKey, info.HeadArmorMaterialID);
                dst.Add(ResumeData.CharacterModel.KeyName.HeadArmorEquipType + baseKey, (int) info.HeadArmorEquipType);
                dst.Add(ResumeData.CharacterModel.KeyName.HeadArmorLocatePoint + baseKey, info.HeadArmorLocatePoint);
                dst.Add(ResumeData.CharacterModel.KeyName.PoolingCharacterID + baseKey, info.PoolingCharacterID);
                dst.Add(ResumeData.CharacterModel.KeyName.IsPooling + baseKey, info.IsPooling);
                dst.Add(ResumeData.CharacterModel.KeyName.CombinedModelID + baseKey, info.CombinedModelID);
                dst.Add(ResumeData.CharacterModel.KeyName.CombinedMaterialID + baseKey, info.CombinedMaterialID);
                // The hide flags are stored as their int value; the reader narrows the long back
                // to int before casting to the enum.
                dst.Add(ResumeData.CharacterModel.KeyName.HideFlags + baseKey, (int) info.HideFlags);
                return dst;
            }

            /// <summary>
            /// A null table gives null; DeserializeCharacter then falls back to a new Information.
            /// </summary>
            public static ResumeData.CharacterModel DeserializeCharacterInfo(string baseKey, IDictionary source)
            {
                // Without this check the first field read would throw on a character that had no
                // custom model.
                if (source == null) return null;

                Constant.BaseModelType baseType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.BaseType + baseKey];
                Constant.WeaponType weaponType = (Constant.WeaponType) (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponType + baseKey];
                Constant.Character.BodySize bodySize = (Constant.Character.BodySize) (int) (long) source[ResumeData.CharacterModel.KeyName.BodySize + baseKey];
                Constant.Character.BustSize bustSize = (Constant.Character.BustSize) (int) (long) source[ResumeData.CharacterModel.KeyName.BustSize + baseKey];
                // ToColor adds back the '#' that ToColorCode left out and parses the hex text.
                Color hairColor = ToColor((string) source[ResumeData.CharacterModel.KeyName.HairColor + baseKey]);
                Color skinColor = ToColor((string) source[ResumeData.CharacterModel.KeyName.SkinColor + baseKey]);
                Color eyeColor = ToColor((string) source[ResumeData.CharacterModel.KeyName.EyeColor + baseKey]);
                Color patternColor = ToColor((string) source[ResumeData.CharacterModel.KeyName.PatternColor + baseKey]);
                int hairModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.HairModelID + baseKey];
                int hairMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.HairMaterialID + baseKey];
                int faceModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.FaceModelID + baseKey];
                int faceMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.FaceMaterialID + baseKey];
                int patternTextureID = (int) (long) source[ResumeData.CharacterModel.KeyName.PatternTextureID + baseKey];
                int weaponModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponModelID + baseKey];
                int weaponMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponMaterialID + baseKey];
                int weaponSecondModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponSecondModelID + baseKey];
                int weaponSecondMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponSecondMaterialID + baseKey];
                int topArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.TopArmorModelID + baseKey];
                int topArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.TopArmorMaterialID + baseKey];
                int bottomArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.BottomArmorModelID + baseKey];
                int bottomArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.BottomArmorMaterialID + baseKey];
                int backArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorModelID + baseKey];
                int backArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorMaterialID + baseKey];
                Constant.BaseModelType backArmorEquipType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorEquipType + baseKey];
                int backArmorLocatePoint = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorLocatePoint + baseKey];
                int headArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorModelID + baseKey];
                int headArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorMaterialID + baseKey];
                Constant.BaseModelType headArmorEquipType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorEquipType + baseKey];
                int headArmorLocatePoint = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorLocatePoint + baseKey];
                int poolingCharacterID = (int) (long) source[ResumeData.CharacterModel.KeyName.PoolingCharacterID + baseKey];
                bool isPooling = (bool) source[ResumeData.CharacterModel.KeyName.IsPooling + baseKey];
                int combinedModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.CombinedModelID + baseKey];
                int combinedMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.CombinedMaterialID + baseKey];
                Constant.Character.EquipmentHideFlags hideFlags = (Constant.Character.EquipmentHideFlags) (int) (long) source[ResumeData.CharacterModel.KeyName.HideFlags + baseKey];
                // The constructor receives the values in the same order they were read; every key
                // above must be present, or the unboxing of its null entry throws first.
                return new ResumeData.CharacterModel(baseType, weaponType, bodySize, bustSize, hairColor, skinColor, eyeColor, patternColor, hairModelID, hairMaterialID, faceModelID, faceMaterialID,
                    patternTextureID, weaponModelID, weaponMaterialID, weaponSecondModelID, weaponSecondMaterialID, topArmorModelID, topArmorMaterialID, bottomArmorModelID, bottomArmorMaterialID,
                    backArmorModelID, backArmorMaterialID, backArmorEquipType, backArmorLocatePoint, headArmorModelID, headArmorMaterialID, headArmorEquipType, headArmorLocatePoint, poolingCharacterID,
                    isPooling, combinedModelID, combinedMaterialID, hideFlags);
            }
        }

        /// <summary>
        /// Handles the take-enchant count table and the buff list. Both are keyed by a KeyName
        /// constant, then baseKey, then an index.
        /// </summary>
        public static class Enchant
        {
            /// <summary>
            /// Writes the count and then each entry as an indexed key and value, the layout
            /// DeserializeTakeEnchant reads. The keys array is filled in dictionary enumeration order.
            /// </summary>
            public static Hashtable SerializeTakeEnchant(string baseKey, Dictionary<Constant.EnchantType, int> enchants)
            {
                int[] keys = new int[enchants.Count];
                int[] values = new int[enchants.Count];
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Character.KeyName.TakeEnchantCount + baseKey, enchants.Count);
                int count = 0;
                foreach (KeyValuePair<Constant.EnchantType, int> pair in enchants)
                {
                    keys[count] = (int) pair.Key;
                    values[count] = pair.Value;
                    // Example: baseKey "B" and the second pair give TakeEnchantKey + "B1" holding
                    // the enum's int value, and TakeEnchantValue + "B1" holding its count.
                    dst.Add(ResumeData.Character.KeyName.TakeEnchantKey + baseKey + count, keys[count]);
                    dst.Add(ResumeData.Character.KeyName.TakeEnchantValue + baseKey + count, values[count]);
                    count++;
                }

                return dst;
            }

            /// <summary>
            /// Here source is the table SerializeTakeEnchant built, and it must not be null. Enum
            /// keys arrive as long and are narrowed to int before the cast.
            /// </summary>
            public static Dictionary<Constant.EnchantType, int> DeserializeTakeEnchant(string baseKey, IDictionary source)
            {
                Dictionary<Constant.EnchantType, int> resolve = new Dictionary<Constant.EnchantType, int>();
                // The count is read from inside the nested table, so it always matches the entries
                // that same table holds.
                int count = (int) (long) source[ResumeData.Character.KeyName.TakeEnchantCount + baseKey];
                for (int i = 0; i < count; i++)
                {
                    int key = (int) (long) source[ResumeData.Character.KeyName.TakeEnchantKey + baseKey + i];
                    int value = (int) (long) source[ResumeData.Character.KeyName.TakeEnchantValue + baseKey + i];
                    // Dictionary.Add throws on a repeated key; a table built from a dictionary
                    // holds each enum value once.
                    resolve.Add((Constant.EnchantType) key, value);
                }
                return resolve;
            }

            /// <summary>
            /// Writes one group of five keys per enchant, each suffixed with baseKey and the list
            /// index. Time, TimeMax and Amount become strings. The caller stores the count
            /// separately under the buff count key.
            /// </summary>
            public static Hashtable SerializeBuffList(string baseKey, List<CharacterEnchant> list)
            {
                Hashtable dst = new Hashtable();
                for (int i = 0; i < list.Count; i++)
                {
                    // Type and ValueType are added as they are, without the int cast used for
                    // other enums in this class.
                    dst.Add(ResumeData.Buff.KeyName.Type + baseKey + i, list[i].Type);
                    // The time values are floats, so they are stored as strings for
                    // DeserializeBuffList to parse.
                    dst.Add(ResumeData.Buff.KeyName.Time + baseKey + i, list[i].Time.ToString());
                    dst.Add(ResumeData.Buff.KeyName.TimeMax + baseKey + i, list[i].TimeMax.ToString());
                    dst.Add(ResumeData.Buff.KeyName.Amount + baseKey + i, list[i].Amount.ToString());
                    dst.Add(ResumeData.Buff.KeyName.ValueType + baseKey + i, list[i].ValueType);
                }
                return dst;
            }

            /// <summary>
            /// count comes from the character table, not from this one, and every index below count
            /// must have all five keys.
            /// </summary>
            public static List<ResumeData.Buff> DeserializeBuffList(string baseKey, int count, IDictionary source)
            {
                List<ResumeData.Buff> resolve = new List<ResumeData.Buff>();
                for (int i = 0; i < count; i++)
                {
                    Constant.EnchantType type = (Constant.EnchantType) (int) (long) source[ResumeData.Buff.KeyName.Type + baseKey + i];
                    // Time, TimeMax and Amount were written with ToString and are parsed back
                    // here.
                    float time = float.Parse((string) source[ResumeData.Buff.KeyName.Time + baseKey + i]);
                    float timeMax = float.Parse((string) source[ResumeData.Buff.KeyName.TimeMax + baseKey + i]);
                    float amount = float.Parse((string) source[ResumeData.Buff.KeyName.Amount + baseKey + i]);
                    Constant.ValueType valueType = (Constant.ValueType) (int) (long) source[ResumeData.Buff.KeyName.ValueType + baseKey + i];
                    ResumeData.Buff buff = new ResumeData.Buff(type, time, timeMax, amount, valueType);
                    resolve.Add(buff);
                }
                return resolve;
            }
        }

        /// <summary>
        /// Stores enemy behaviour schedules and attribute groups under indexed keys, and reads them
        /// back.
        /// </summary>
        public static class Enemy
        {
            /// <summary>
            /// Splits each sequence into four subtables at index i: the sequence itself, its
            /// pattern, the pattern's condition and the pattern's action. Each subtable uses
            /// baseKey + i as its inner suffix.
            /// </summary>
            public static Hashtable SerializeSchedule(string baseKey, List<BattleDataEnemyPatternSequence> pattern)
            {
                Hashtable dst = new Hashtable();
                for (int i = 0; i < pattern.Count; i++)
                {
                    // The outer keys end with baseKey + i, and the same baseKey + i is passed as
                    // the inner suffix, so outer and inner keys stay aligned.
                    dst.Add(ResumeData.Enemy.KeyName.EnemySequence + baseKey + i, SerializeEnemyPatternSequence(baseKey + i, pattern[i]));
                    dst.Add(ResumeData.Enemy.KeyName.EnemyPattern + baseKey + i, SerializeEnemyPattern(baseKey + i, pattern[i].Pattern));
                    dst.Add(ResumeData.Enemy.KeyName.EnemyCondition + baseKey + i, SerializeEnemyCondition(baseKey + i, pattern[i].Pattern.Condition));
                    dst.Add(ResumeData.Enemy.KeyName.EnemyAction + baseKey + i, SerializeEnemyAction(baseKey + i, pattern[i].Pattern.Action));
                }
                return dst;
            }

            /// <summary>
            /// count must match the number of sequences written, because the schedule table carries
            /// no count of its own; the enemy table stores it under ScheduleCount.
            /// </summary>
            public static List<BattleDataEnemyPatternSequence> DeserializeSchedule(string baseKey, int count, IDictionary source)
            {
                List<BattleDataEnemyPatternSequence> list = new List<BattleDataEnemyPatternSequence>();

                for (int i = 0; i < count; i++)
                {
                    BattleDataEnemyPatternSequence seq = new BattleDataEnemyPatternSequence();
                    // The four subtables for index i are read with the same baseKey + i suffix the
                    // writer used.
                    seq = DeserializeEnemyPatternSequence(baseKey + i, (IDictionary) source[ResumeData.Enemy.KeyName.EnemySequence + baseKey + i]);
                    seq.Pattern = DeserializeEnemyPattern(baseKey + i, (IDictionary) source[ResumeData.Enemy.KeyName.EnemyPattern + baseKey + i]);
                    // Pattern must be set before Condition and Action, because both are attached
                    // to it.
                    seq.Pattern.Condition = DeserializeEnemyCondition(baseKey + i, (IDictionary) source[ResumeData.Enemy.KeyName.EnemyCondition + baseKey + i]);
                    seq.Pattern.Action = DeserializeEnemyAction(baseKey + i, (IDictionary) source[ResumeData.Enemy.KeyName.EnemyAction + baseKey + i]);
                    list.Add(seq);
                }

                return list;
            }

            /// <summary>
            /// Writes key and value pairs in enumeration order under AttributeKey and
            /// AttributeValue followed by baseKey and the index. The caller stores the count under
            /// AttributeCount.
            /// </summary>
            public static Hashtable SerializeAttributeGroup(string baseKey, Dictionary<int, int> list)
            {
                Hashtable dst = new Hashtable();
                int count = 0;
                foreach (KeyValuePair<int, int> pair in list)
                {
                    dst.Add(ResumeData.Enemy.KeyName.AttributeGroup.AttributeKey + baseKey + count, pair.Key);
                    dst.Add(ResumeData.Enemy.KeyName.AttributeGroup.AttributeValue + baseKey + count, pair.Value);
                    count++;
                }

                return dst;
            }

            /// <summary>
            /// Reads count pairs. Both sides come back as long and are narrowed to int, and a
            /// repeated key would make Dictionary.Add throw.
            /// </summary>
            public static Dictionary<int, int> DeserializeAttributeGroup(string baseKey, int count, IDictionary source)
            {
                Dictionary<int, int> resolve = new Dictionary<int, int>();
                for (int i = 0; i < count; i++)
                {
                    // Example: baseKey "E" and i = 1 read AttributeKey + "E1" as the key and
                    // AttributeValue + "E1" as the value.
                    resolve.Add((int) (long) source[ResumeData.Enemy.KeyName.AttributeGroup.AttributeKey + baseKey + i], (int) (long) source[ResumeData.Enemy.KeyName.AttributeGroup.AttributeValue + baseKey + i]);
                }

                return resolve;
            }

            /// <summary>
            /// Stores priority, group number and pattern id under keys ending with baseKey.
            /// </summary>
            public static Hashtable SerializeEnemyPatternSequence(string baseKey, BattleDataEnemyPatternSequence sequence)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Priority + baseKey, sequence.Priority);
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.GroupNo + baseKey, sequence.GroupNo);
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.PatternId + baseKey, sequence.PatternId);
                return dst;
            }

            /// <summary>
            /// Priority is narrowed to int, while GroupNo and PatternId stay long, the type
            /// MiniJSON returns.
            /// </summary>
            public static BattleDataEnemyPatternSequence DeserializeEnemyPatternSequence(string baseKey, IDictionary source)
            {
                BattleDataEnemyPatternSequence dst = new BattleDataEnemyPatternSequence();
                // Unboxing to long before narrowing is required because the JSON value is a boxed
                // long.
                dst.Priority = (int) (long) source[ResumeData.Enemy.KeyName.PatternSequence.Priority + baseKey];
                dst.GroupNo = (long) source[ResumeData.Enemy.KeyName.PatternSequence.GroupNo + baseKey];
                dst.PatternId = (long) source[ResumeData.Enemy.KeyName.PatternSequence.PatternId + baseKey];
                return dst;
            }

            /// <summary>
            /// Stores only the condition and action ids of the pattern; the condition and action
            /// records themselves go into sibling subtables.
            /// </summary>
            public static Hashtable SerializeEnemyPattern(string baseKey, BattleDataEnemyPattern pattern)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.ConditionId + baseKey, pattern.ConditionId);
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.ActionId + baseKey, pattern.ActionId);
                return dst;
            }

            /// <summary>
            /// Both ids stay long, so no narrowing is needed.
            /// </summary>
            public static BattleDataEnemyPattern DeserializeEnemyPattern(string baseKey, IDictionary source)
            {
                BattleDataEnemyPattern dst = new BattleDataEnemyPattern();
                dst.ConditionId = (long) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.ConditionId + baseKey];
                dst.ActionId = (long) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.ActionId + baseKey];
                return dst;
            }


            /// <summary>
            /// Stores the action's Id and Script under suffixed keys; DeserializeEnemyAction reads
            /// the same two.
            /// </summary>
            public static Hashtable SerializeEnemyAction(string baseKey, BattleDataEnemyAction action)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.Action.Id + baseKey, action.Id);
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.Action.Script + baseKey, action.Script);
                return dst;
            }


            /// <summary>
            /// Stores the condition's Id and Script under suffixed keys; DeserializeEnemyCondition
            /// reads the same two.
            /// </summary>
            public static Hashtable SerializeEnemyCondition(string baseKey, BattleDataEnemyCondition condition)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.Condition.Id + baseKey, condition.Id);
                dst.Add(ResumeData.Enemy.KeyName.PatternSequence.Pattern.Condition.Script + baseKey, condition.Script);
                return dst;
            }

            /// <summary>
            /// Rebuilds a condition from its two keys; a null table throws on the first read.
            /// </summary>
            public static BattleDataEnemyCondition DeserializeEnemyCondition(string baseKey, IDictionary source)
            {
                BattleDataEnemyCondition dst = new BattleDataEnemyCondition();
                dst.Id = (long) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.Condition.Id + baseKey];
                dst.Script = (string) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.Condition.Script + baseKey];
                return dst;
            }

            /// <summary>
            /// Rebuilds an action from its two keys; a null table throws on the first read.
            /// </summary>
            public static BattleDataEnemyAction DeserializeEnemyAction(string baseKey, IDictionary source)
            {
                BattleDataEnemyAction dst = new BattleDataEnemyAction();
                dst.Id = (long) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.Action.Id + baseKey];
                dst.Script = (string) source[ResumeData.Enemy.KeyName.PatternSequence.Pattern.Action.Script + baseKey];
                return dst;
            }
        }

        /// <summary>
        /// Writes each equipment slot as a subtable whose keys end with baseKey plus the slot
        /// category, with the equipment option nested inside.
        /// </summary>
        public static class Equipment
        {
            /// <summary>
            /// A null equipment or an Id of 0 or less is stored as null, so empty slots add no
            /// keys. baseKey is extended by the category: baseKey "B" and category 3 give keys
            /// ending in "B3".
            /// </summary>
            public static Hashtable SerializeEquipment(string baseKey, int category, BattleDataEquipment equipment)
            {
                if (equipment == null || equipment.Id <= 0)
                {
                    return null;
                }

                // The category number is appended as text, so slot 3 turns "B" into "B3".
                baseKey += category;

                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Equipment.KeyName.Id + baseKey, equipment.Id);
                dst.Add(ResumeData.Equipment.KeyName.Name + baseKey, equipment.Name);
                dst.Add(ResumeData.Equipment.KeyName.Rarity + baseKey, equipment.Rarity);
                dst.Add(ResumeData.Equipment.KeyName.Category + baseKey, (int) equipment.Category);
                dst.Add(ResumeData.Equipment.KeyName.WeaponType + baseKey, (int) equipment.WeaponType);
                dst.Add(ResumeData.Equipment.KeyName.Element + baseKey, (int) equipment.Element);
                dst.Add(ResumeData.Equipment.KeyName.Hp + baseKey, equipment.Hp);
                dst.Add(ResumeData.Equipment.KeyName.Atk + baseKey, equipment.Atk);
                dst.Add(ResumeData.Equipment.KeyName.Def + baseKey, equipment.Def);
                dst.Add(ResumeData.Equipment.KeyName.Speed + baseKey, equipment.Speed);
                // The option receives the already-extended key and appends the category again, so
                // its keys end in "B33" for the same example; the readers repeat that double
                // append.
                dst.Add(ResumeData.Equipment.KeyName.Option + baseKey, EquipmentOption.SerializeEquipmentOption(baseKey, category, equipment.Option));
                dst.Add(ResumeData.Equipment.KeyName.ModelId + baseKey, equipment.ModelId);
                dst.Add(ResumeData.Equipment.KeyName.OrderNumber + baseKey, equipment.OrderNumber);
                return dst;
            }

            /// <summary>
            /// Never returns null. A null table or an Id of 0 yields a placeholder with id 0, an
            /// empty name, the slot's category, no weapon type or element, zero stats, no option
            /// and model id "0", so callers can take .Data directly.
            /// </summary>
            public static ResumeData.Equipment DeserializeEquipment(string baseKey, int category, IDictionary source)
            {
                baseKey += category;
                // The writer stores null for ids of 0 or below, so a table that exists carries a
                // positive id.
                long id = (source != null) ? (long) source[ResumeData.Equipment.KeyName.Id + baseKey] : 0;
                if (id == 0)
                {
                    // The category comes from the slot number passed in, not from the stored data,
                    // because the placeholder has no stored data.
                    return new ResumeData.Equipment(0, string.Empty, 0, (Constant.EquipmentCategory) category, Constant.WeaponType.None, Constant.Element.None, 0, 0, 0, 0, null, "0", 0);
                }

                string name = (string) source[ResumeData.Equipment.KeyName.Name + baseKey];
                int rarity = (int) (long) source[ResumeData.Equipment.KeyName.Rarity + baseKey];
                Constant.EquipmentCategory equipCategory = (Constant.EquipmentCategory) (int) (long) source[ResumeData.Equipment.KeyName.Category + baseKey];
                Constant.WeaponType weaponType = (Constant.WeaponType) (int) (long) source[ResumeData.Equipment.KeyName.WeaponType + baseKey];
                Constant.Element element = (Constant.Element) (int) (long) source[ResumeData.Equipment.KeyName.Element + baseKey];
                int hp = (int) (long) source[ResumeData.Equipment.KeyName.Hp + baseKey];
                int atk = (int) (long) source[ResumeData.Equipment.KeyName.Atk + baseKey];
                int def = (int) (long) source[ResumeData.Equipment.KeyName.Def + baseKey];
                int speed = (int) (long) source[ResumeData.Equipment.KeyName.Speed + baseKey];
                // ModelId is stored as a string, so the placeholder's "0" has the same type.
                string modelId = (string) source[ResumeData.Equipment.KeyName.ModelId + baseKey];
                long orderNumber = (long) source[ResumeData.Equipment.KeyName.OrderNumber + baseKey];
                // The option table is optional; DeserializeEquipmentOption returns null for a null
                // table or a zero id.
                ResumeData.EquipmentOption equipOption = EquipmentOption.DeserializeEquipmentOption(baseKey, category, (IDictionary) source[ResumeData.Equipment.KeyName.Option + baseKey]);

                ResumeData.Equipment dst = new ResumeData.Equipment(id, name, rarity, equipCategory, weaponType, element, hp, atk, def, speed, equipOption, modelId, orderNumber);

                return dst;
            }
        }

        /// <summary>
        /// Writes and reads equipment options, the inner record of an equipment table.
        /// </summary>
        public static class EquipmentOption
        {
            /// <summary>
            /// A null table or an id of 0 gives null. baseKey gets the category appended again, on
            /// top of the append DeserializeEquipment already made.
            /// </summary>
            public static ResumeData.EquipmentOption DeserializeEquipmentOption(string baseKey, int category, IDictionary source)
            {
                if (source == null) return null;
                // Example: DeserializeEquipment turns "B" into "B3" for slot 3, and this line
                // turns it into "B33", matching SerializeEquipmentOption.
                baseKey += category;
                long id = (long) source[ResumeData.EquipmentOption.KeyName.Id + baseKey];
                // Returning null for id 0 lets the caller pass the option straight into the
                // equipment constructor.
                if (id == 0) return null;

                float effectValue = float.Parse((string) source[ResumeData.EquipmentOption.KeyName.EffectValue + baseKey]);
                int level = (int) (long) source[ResumeData.EquipmentOption.KeyName.Level + baseKey];
                float effectUpRate = float.Parse((string) source[ResumeData.EquipmentOption.KeyName.EffectUpRate + baseKey]);
                long skillId = (long) source[ResumeData.EquipmentOption.KeyName.SkillId + baseKey];
                IDictionary source_skill = (IDictionary) source[ResumeData.EquipmentOption.KeyName.Abillity + baseKey];
                // The ability skill's keys use Abillity plus the extended baseKey as their suffix,
                // matching SerializeEquipmentOption; a missing skill table gives null.
                ResumeData.Skill skill = Skill.DeserializeSkill(ResumeData.EquipmentOption.KeyName.Abillity + baseKey, source_skill);

                ResumeData.EquipmentOption dst = new ResumeData.EquipmentOption(id, effectValue, level, effectUpRate, skillId, skill);

                return dst;
            }


            /// <summary>
            /// A null option or a non-positive id is stored as null. EffectValue and EffectUpRate
            /// are floats and travel as strings.
            /// </summary>
            public static Hashtable SerializeEquipmentOption(string baseKey, int category, BattleDataEquipmentOption option)
            {
                if (option == null || option.Id <= 0)
                {
                    return null;
                }
                // The second category append happens here, after the null check, so a missing
                // option adds no keys at all.
                baseKey += category;

                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.EquipmentOption.KeyName.Id + baseKey, option.Id);
                // Floats are stored as text so that DeserializeEquipmentOption can float.Parse
                // them.
                dst.Add(ResumeData.EquipmentOption.KeyName.EffectValue + baseKey, option.EffectValue.ToString());
                dst.Add(ResumeData.EquipmentOption.KeyName.Level + baseKey, option.Level);
                dst.Add(ResumeData.EquipmentOption.KeyName.EffectUpRate + baseKey, option.EffectUpRate.ToString());
                dst.Add(ResumeData.EquipmentOption.KeyName.SkillId + baseKey, option.SkillId);
                dst.Add(ResumeData.EquipmentOption.KeyName.Abillity + baseKey, Skill.SerializeSkillData(ResumeData.EquipmentOption.KeyName.Abillity + baseKey, option.Abillity));


                return dst;
            }
        }

        /// <summary>
        /// Writes the player's or rival's account summary and reads it back into UserData.
        /// </summary>
        public static class Player
        {
            /// <summary>
            /// Stores the win and loss counts of the first arena score entry, together with the
            /// name and ids. A null user gives an empty table, which DerializeUserData reads as
            /// default values.
            /// </summary>
            public static Hashtable SerializeUserData(string baseKey, Model.User user)
            {
                Hashtable dst = new Hashtable();
                if (user != null)
                {
                    // ArenaScoreList must have at least one entry, because only element 0 is read.
                    dst.Add(ResumeData.User.KeyName.WinCount + baseKey, user.ArenaScoreList[0].WinCount);
                    dst.Add(ResumeData.User.KeyName.LoseCount + baseKey, user.ArenaScoreList[0].LoseCount);
                    dst.Add(ResumeData.User.KeyName.Name + baseKey, user.Name);
                    dst.Add(ResumeData.User.KeyName.UserId + baseKey, user.UserId);
                    dst.Add(ResumeData.User.KeyName.FriendId + baseKey, user.FriendId);
                }
                return dst;
            }

            /// <summary>
            /// Takes the rival's counts from the rival itself and the name from its first user
            /// entry. The friend id is stored as "0" for every rival.
            /// </summary>
            public static Hashtable SerializeRivalUserData(string baseKey, Model.Rival rival)
            {
                Hashtable dst = new Hashtable();
                if (rival != null)
                {
                    dst.Add(ResumeData.User.KeyName.WinCount + baseKey, rival.WinCount);
                    dst.Add(ResumeData.User.KeyName.LoseCount + baseKey, rival.LoseCount);
                    // UserList must have at least one entry, because only element 0 is read.
                    dst.Add(ResumeData.User.KeyName.Name + baseKey, rival.UserList[0].Name);
                    dst.Add(ResumeData.User.KeyName.UserId + baseKey, rival.UserId);
                    // The fixed "0" keeps the friend id a string, the type DerializeUserData
                    // expects.
                    dst.Add(ResumeData.User.KeyName.FriendId + baseKey, "0");
                }
                return dst;
            }

            /// <summary>
            /// Returns an object in every case. The UserId key decides whether anything is read;
            /// without it every field keeps its default of 0 or null.
            /// </summary>
            public static UserData DerializeUserData(string baseKey, IDictionary source)
            {
                UserData dst = new UserData();
                // An empty table from SerializeUserData or SerializeRivalUserData has no UserId
                // key, which takes this branch.
                if (source.Contains(ResumeData.User.KeyName.UserId + baseKey))
                {
                    dst.WinCount = (long) source[ResumeData.User.KeyName.WinCount + baseKey];
                    dst.LoseCount = (long) source[ResumeData.User.KeyName.LoseCount + baseKey];
                    dst.Name = (string) source[ResumeData.User.KeyName.Name + baseKey];
                    dst.UserId = (long) source[ResumeData.User.KeyName.UserId + baseKey];
                    dst.FriendId = (string) source[ResumeData.User.KeyName.FriendId + baseKey];
                }
                return dst;
            }

            /// <summary>
            /// Plain holder for the five fields DerializeUserData reads from a user-data table.
            /// </summary>
            public class UserData
            {
                public UserData()
                {
                }

                public long UserId { get; set; }

                public string Name { get; set; }

                public string FriendId { get; set; }

                public long WinCount { get; set; }

                public long LoseCount { get; set; }
            }
        }

        /// <summary>
        /// Handles quest waves, quest and quest-scene records, the selected quest state and the
        /// selected arena quest. Most readers take flat tables keyed by constants without a
        /// baseKey, because each record has its own table.
        /// </summary>
        public static class QuestWave
        {
            /// <summary>
            /// Reads waveCount waves. Each wave's fields end with its index, and its enemies and
            /// summon enemies come from two nested tables that QuestWaveEnemy reads with the same
            /// index.
            /// </summary>
            public static List<ResumeData.Wave> DeserializeQuestWave(IDictionary source)
            {
                List<ResumeData.Wave> list = new List<ResumeData.Wave>();

                // waveCount is the only unsuffixed key; every other wave key ends with the wave
                // index.
                int waveIndex = (int) (long) source[ResumeData.Wave.KeyName.waveCount];

                for (int i = 0; i < waveIndex; i++)
                {
                    long id = (long) source[ResumeData.Wave.KeyName.id + i];
                    int name = (int) (long) source[ResumeData.Wave.KeyName.name + i];
                    string bossFlag = ((string) source[ResumeData.Wave.KeyName.bossFlag + i]);
                    string directionId = (string) source[ResumeData.Wave.KeyName.directionId + i];
                    int bgmId = (int) (long) source[ResumeData.Wave.KeyName.bgmId + i];
                    string story = (string) source[ResumeData.Wave.KeyName.story + i];

                    List<ResumeData.WaveEnemy> enemies = null;
                    string enemyKey = ResumeData.Wave.KeyName.questWaveEnemies + i;
                    // Both enemy tables are required, because each reader unboxes a count from its
                    // table and a null table throws.
                    enemies = QuestWaveEnemy.DeserializeQuestWaveEnemies(i, (IDictionary) source[enemyKey]);

                    List<ResumeData.WaveEnemy> summonEnemies = null;
                    string summonEnemyKey = ResumeData.Wave.KeyName.questWaveSummonEnemies + i;
                    // Summon enemies use the Summon prefix inside their own table, so the same
                    // wave index gives different inner keys than the normal enemies.
                    summonEnemies = QuestWaveEnemy.DeserializeQuestWaveSummonEnemies(i, (IDictionary) source[summonEnemyKey]);

                    ResumeData.Wave dst = new ResumeData.Wave(id, bossFlag, name, directionId, bgmId, story, enemies, summonEnemies);
                    list.Add(dst);
                }

                return list;
            }


            /// <summary>
            /// Writes waveCount and, for each wave, six fields plus the two enemy tables, all keyed
            /// with the wave index as suffix. WaveSetting.Instance must exist, because its Waves
            /// list is read directly.
            /// </summary>
            public static Hashtable SerializeQuestWave()
            {
                Hashtable h = new Hashtable();
                WaveSetting waveSetting = WaveSetting.Instance;

                long[] id = new long[waveSetting.Waves.Count];
                int[] name = new int[waveSetting.Waves.Count];
                string[] directionId = new string[waveSetting.Waves.Count];
                string[] bossFlag = new string[waveSetting.Waves.Count];
                int[] bgmId = new int[waveSetting.Waves.Count];
                string[] story = new string[waveSetting.Waves.Count];

                // The count goes in before the loop as the only unsuffixed key, which
                // DeserializeQuestWave reads first.
                h.Add(Next.Resume.ResumeData.Wave.KeyName.waveCount, waveSetting.Waves.Count);
                for (int i = 0; i < waveSetting.Waves.Count; i++)
                {
                    BattleDataQuestWave wave = waveSetting.Waves[i];

                    id[i] = wave.Id;
                    name[i] = wave.BossFlag;
                    directionId[i] = wave.DirectionId;
                    bossFlag[i] = wave.Name;
                    bgmId[i] = wave.BgmId;
                    story[i] = wave.Story;

                    h.Add(ResumeData.Wave.KeyName.id + i, id[i]);
                    h.Add(ResumeData.Wave.KeyName.name + i, name[i]);
                    h.Add(ResumeData.Wave.KeyName.bossFlag + i, directionId[i]);
                    h.Add(ResumeData.Wave.KeyName.directionId + i, bossFlag[i]);
                    h.Add(ResumeData.Wave.KeyName.bgmId + i, bgmId[i]);
                    h.Add(ResumeData.Wave.KeyName.story + i, story[i]);
                    // Normal and summon enemies go into separate nested tables; the summon writer
                    // adds the Summon marker to every inner key.
                    h.Add(ResumeData.Wave.KeyName.questWaveEnemies + i, QuestWaveEnemy.SerializeQuestWaveEnemies(i, wave.QuestWaveEnemyList));
                    h.Add(ResumeData.Wave.KeyName.questWaveSummonEnemies + i, QuestWaveEnemy.SerializeQuestWaveSummonEnemies(i, wave.QuestWaveSummonEnemyList));
                }

                return h;
            }

            /// <summary>
            /// Does nothing without a WaveSetting. Otherwise the decoded waves are appended after
            /// any waves already in its list.
            /// </summary>
            public static void DeserializeWave(IDictionary source)
            {
                WaveSetting waveSetting = WaveSetting.Instance;
                // The early return happens before the source is read, so no part of the table is
                // decoded without a WaveSetting.
                if (waveSetting == null)
                {
                    return;
                }
                // The same layout SerializeQuestWave writes and DeserializeQuestWave reads.
                foreach (ResumeData.Wave wave in DeserializeQuestWave(source))
                {
                    // Each ResumeData.Wave is unwrapped to its Data before being appended.
                    waveSetting.Waves.Add(wave.Data);
                }
            }

            /// <summary>
            /// Reads the quest record from a flat table. Every key must be present, whole numbers
            /// must be longs as MiniJSON produces them, and text fields must be strings.
            /// </summary>
            public static ResumeData.Quest DeserializeQuestData(IDictionary source)
            {
                // The arguments follow the constructor's order, so inserting a field means
                // changing this list and the constructor in step.
                ResumeData.Quest dst = new ResumeData.Quest(
                    (long) source[ResumeData.Quest.KeyName.Id],
                    (long) source[ResumeData.Quest.KeyName.GroupNo],
                    (long) source[ResumeData.Quest.KeyName.QuestCategoryId],
                    (long) source[ResumeData.Quest.KeyName.Category],
                    (long) source[ResumeData.Quest.KeyName.QuestType],
                    (string) source[ResumeData.Quest.KeyName.Name],
                    (string) source[ResumeData.Quest.KeyName.AreaName],
                    (string) source[ResumeData.Quest.KeyName.Caption],
                    (long) source[ResumeData.Quest.KeyName.Chapter],
                    (long) source[ResumeData.Quest.KeyName.Section],
                    (long) source[ResumeData.Quest.KeyName.UseWp],
                    (long) source[ResumeData.Quest.KeyName.CharacterId],
                    (long) source[ResumeData.Quest.KeyName.CharacterFormId],
                    (long) source[ResumeData.Quest.KeyName.SkillId],
                    (long) source[ResumeData.Quest.KeyName.SkillLevelUpFlg],
                    (long) source[ResumeData.Quest.KeyName.ExemptionPattern],
                    (long) source[ResumeData.Quest.KeyName.ExemptionValue],
                    (long) source[ResumeData.Quest.KeyName.DisplayRankMin],
                    (long) source[ResumeData.Quest.KeyName.DisplayRankMax],
                    (long) source[ResumeData.Quest.KeyName.NeedQuestId],
                    (string) source[ResumeData.Quest.KeyName.NeedQuestSceneId],
                    (long) source[ResumeData.Quest.KeyName.NeedCharacterFormId],
                    (long) source[ResumeData.Quest.KeyName.NeedCharacterFormLevel],
                    (string) source[ResumeData.Quest.KeyName.IconImageId],
                    (string) source[ResumeData.Quest.KeyName.ThumbnailImageId],
                    (long) source[ResumeData.Quest.KeyName.FavorableAttribute],
                    (string) source[ResumeData.Quest.KeyName.ForbiddenCharacterId],
                    (string) source[ResumeData.Quest.KeyName.NecessaryCharacterId],
                    (string) source[ResumeData.Quest.KeyName.DisplayDay],
                    (string) source[ResumeData.Quest.KeyName.DisplayWeek],
                    (string) source[ResumeData.Quest.KeyName.AdvanceStartDate],
                    (string) source[ResumeData.Quest.KeyName.PriorityEndDate],
                    (string) source[ResumeData.Quest.KeyName.DisplayStartDate],
                    (string) source[ResumeData.Quest.KeyName.DisplayEndDate],
                    (long) source[ResumeData.Quest.KeyName.KeyItemId],
                    (long) source[ResumeData.Quest.KeyName.KeyItemCount],
                    (long) source[ResumeData.Quest.KeyName.KeyOpenMinute],
                    (long) source[ResumeData.Quest.KeyName.OrderNo]);
                return dst;
            }

            /// <summary>
            /// Builds the QuestBattle from three counters. When a BattleViewData exists, it also
            /// overwrites that object's current and maximum wave numbers from the same table.
            /// </summary>
            public static ResumeData.QuestBattle DeserializeQuestWaveData(IDictionary source)
            {
                int nowWaveNumber = (int) (long) source[ResumeData.QuestBattle.KeyName.NowWaveNumber];
                int createdRuneNowCount = (int) (long) source[ResumeData.QuestBattle.KeyName.CreatedRuneNowCount];
                int runeMaxCount = (int) (long) source[ResumeData.QuestBattle.KeyName.RuneMaxCount];

                ResumeData.QuestBattle dst = new ResumeData.QuestBattle(nowWaveNumber, createdRuneNowCount, runeMaxCount);

                // BattleViewData is optional; without an instance the two wave-number keys are not
                // read at all.
                if (BattleViewData.Instance != null)
                {
                    BattleViewData.Instance.WaveNumCurrent = (int) (long) source[ResumeData.QuestBattle.KeyName.WaveNumCurrent];
                    BattleViewData.Instance.WaveNumMax = (int) (long) source[ResumeData.QuestBattle.KeyName.WaveNumMax];
                }

                return dst;
            }

            /// <summary>
            /// Reads the quest-scene record from a flat table; whole numbers stay long and text
            /// fields are strings.
            /// </summary>
            public static ResumeData.QuestScene DeserializeQuestSceneData(IDictionary source)
            {
                long id = (long) source[ResumeData.QuestScene.KeyName.Id];
                long questId = (long) source[ResumeData.QuestScene.KeyName.QuestId];
                string name = (string) source[ResumeData.QuestScene.KeyName.Name];
                long mode = (long) source[ResumeData.QuestScene.KeyName.Mode];
                long sceneNo = (long) source[ResumeData.QuestScene.KeyName.SceneNo];
                long useWp = (long) source[ResumeData.QuestScene.KeyName.UseWp];
                long exemptionPattern = (long) source[ResumeData.QuestScene.KeyName.ExemptionPattern];
                long exemptionValue = (long) source[ResumeData.QuestScene.KeyName.ExemptionValue];
                long enemyLevel = (long) source[ResumeData.QuestScene.KeyName.EnemyLevel];
                long drainPoint = (long) source[ResumeData.QuestScene.KeyName.DrainPoint];
                long runeMaxCount = (long) source[ResumeData.QuestScene.KeyName.RuneMaxCount];
                string prologueOutline = (string) source[ResumeData.QuestScene.KeyName.PrologueOutline];
                string prologueStory = (string) source[ResumeData.QuestScene.KeyName.PrologueStory];
                string epilogueOutline = (string) source[ResumeData.QuestScene.KeyName.EpilogueOutline];
                string epilogueStory = (string) source[ResumeData.QuestScene.KeyName.EpilogueStory];
                long battleBackgroundId = (long) source[ResumeData.QuestScene.KeyName.BattleBackgroundId];
                long displayRankMin = (long) source[ResumeData.QuestScene.KeyName.DisplayRankMin];
                long displayRankMax = (long) source[ResumeData.QuestScene.KeyName.DisplayRankMax];
                string needQuestSceneId = (string) source[ResumeData.QuestScene.KeyName.NeedQuestSceneId];
                long needCharacterFormId = (long) source[ResumeData.QuestScene.KeyName.NeedCharacterFormId];
                long needCharacterFormLevel = (long) source[ResumeData.QuestScene.KeyName.NeedCharacterFormLevel];
                string thumbnailImageId = (string) source[ResumeData.QuestScene.KeyName.ThumbnailImageId];

                ResumeData.QuestScene dst = new ResumeData.QuestScene(id, questId, name, mode, sceneNo, useWp, exemptionPattern, exemptionValue, enemyLevel, drainPoint, runeMaxCount, prologueOutline, prologueStory, epilogueOutline, epilogueStory, battleBackgroundId, displayRankMin, displayRankMax, needQuestSceneId, needCharacterFormId, needCharacterFormLevel, thumbnailImageId);
                return dst;
            }

            /// <summary>
            /// Reads the quest state's seven scalar fields from a flat table and passes them to the
            /// QuestState constructor along with a scene list.
            /// </summary>
            public static ResumeData.QuestState DeserializeQuestStateData(IDictionary source)
            {
                long questId = (long) source[ResumeData.QuestState.KeyName.QuestId];
                long isNew = (long) source[ResumeData.QuestState.KeyName.IsNew];
                long isClear = (long) source[ResumeData.QuestState.KeyName.IsClear];
                long isLocked = (long) source[ResumeData.QuestState.KeyName.IsLocked];
                string expireDate = (string) source[ResumeData.QuestState.KeyName.ExpireDate];
                long sceneCount = (long) source[ResumeData.QuestState.KeyName.SceneCount];
                long orderNo = (long) source[ResumeData.QuestState.KeyName.OrderNo];

                ResumeData.QuestState dst = new ResumeData.QuestState(questId, isNew, isClear, isLocked, expireDate, sceneCount, orderNo, DeserializeQuestStateQuestScene(ResumeData.QuestState.KeyName.QuestSceneList, source));
                return dst;
            }

            /// <summary>
            /// Copies seven fields of UniqueComponent&lt;gv&gt;.Instance.SelectQuestState into a
            /// flat table, using the same keys DeserializeQuestStateData reads. The selected quest
            /// state must not be null.
            /// </summary>
            public static Hashtable SerializeQuestStateData()
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.QuestState.KeyName.QuestId, UniqueComponent<gv>.Instance.SelectQuestState.QuestId);
                dst.Add(ResumeData.QuestState.KeyName.IsNew, UniqueComponent<gv>.Instance.SelectQuestState.IsNew);
                dst.Add(ResumeData.QuestState.KeyName.IsClear, UniqueComponent<gv>.Instance.SelectQuestState.IsClear);
                dst.Add(ResumeData.QuestState.KeyName.IsLocked, UniqueComponent<gv>.Instance.SelectQuestState.IsLocked);
                dst.Add(ResumeData.QuestState.KeyName.ExpireDate, UniqueComponent<gv>.Instance.SelectQuestState.ExpireDate);
                dst.Add(ResumeData.QuestState.KeyName.SceneCount, UniqueComponent<gv>.Instance.SelectQuestState.SceneCount);
                dst.Add(ResumeData.QuestState.KeyName.OrderNo, UniqueComponent<gv>.Instance.SelectQuestState.OrderNo);
                return dst;
            }

            public static List<Model.QuestState.QuestScene> DeserializeQuestStateQuestScene(string baseKey, IDictionary source)
            {
                List<Model.QuestState.QuestScene> dst = new List<Model.QuestState.QuestScene>();
                return dst;
            }

            public static void SerializeQuestStateQuestScene(string baseKey, List<Model.QuestState.QuestScene> list)
            {
            }

            public static void DeserializeSelectQuestSceneState(string baseKey)
            {
            }

            public static void SerializeSelectQuestSceneState(string baseKey)
            {
            }

            #region ArenaQuest

            /// <summary>
            /// Does nothing when Id is absent, which is the case for the empty table written when
            /// nothing was selected. Otherwise it creates the selection if needed and overwrites
            /// its fields in the shared state (gv).
            /// </summary>
            public static void DeserializeSelectArenaQuestSceneState(IDictionary source)
            {
                if (source.Contains(ResumeData.ArenaQuest.KeyName.Id) == false)
                    return;
                if (UniqueComponent<gv>.Instance.SelectArenaQuestData == null)
                    UniqueComponent<gv>.Instance.SelectArenaQuestData = new ParsedArenaQuest();
                UniqueComponent<gv>.Instance.SelectArenaQuestData.Id = (long) source[ResumeData.ArenaQuest.KeyName.Id];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.QuestId = (long) source[ResumeData.ArenaQuest.KeyName.QuestId];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.ArenaSeasonId = (long) source[ResumeData.ArenaQuest.KeyName.ArenaSeasonId];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.NeedArenaRankId = (long) source[ResumeData.ArenaQuest.KeyName.NeedArenaRankId];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.NeedQuestId = (long) source[ResumeData.ArenaQuest.KeyName.NeedQuestId];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.PartyName = (string) source[ResumeData.ArenaQuest.KeyName.PartyName];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.PartyLevel = (long) source[ResumeData.ArenaQuest.KeyName.PartyLevel];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.PartyArenaRankId = (long) source[ResumeData.ArenaQuest.KeyName.PartyArenaRankId];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.DefaultArenaPoint = (long) source[ResumeData.ArenaQuest.KeyName.DefaultArenaPoint];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.EncounterStory = (string) source[ResumeData.ArenaQuest.KeyName.EncounterStory];
                UniqueComponent<gv>.Instance.SelectArenaQuestData.ThumbnailImageList = (string) source[ResumeData.ArenaQuest.KeyName.ThumbnailImageList];
            }

            /// <summary>
            /// An empty table stands for no selection; the reader recognises it by the missing Id
            /// key.
            /// </summary>
            public static Hashtable SerializeSelectArenaQuestSceneState()
            {
                Hashtable h = new Hashtable();
                ParsedArenaQuest state = UniqueComponent<gv>.Instance.SelectArenaQuestData;
                // Returning the empty table instead of null keeps a dictionary in the record, so
                // the reader's Contains call has something to work on.
                if (state == null) return h;
                h.Add(ResumeData.ArenaQuest.KeyName.Id, state.Id);
                h.Add(ResumeData.ArenaQuest.KeyName.QuestId, state.QuestId);
                h.Add(ResumeData.ArenaQuest.KeyName.ArenaSeasonId, state.ArenaSeasonId);
                h.Add(ResumeData.ArenaQuest.KeyName.NeedArenaRankId, state.NeedArenaRankId);
                h.Add(ResumeData.ArenaQuest.KeyName.NeedQuestId, state.NeedQuestId);
                h.Add(ResumeData.ArenaQuest.KeyName.PartyName, state.PartyName);
                h.Add(ResumeData.ArenaQuest.KeyName.PartyLevel, state.PartyLevel);
                h.Add(ResumeData.ArenaQuest.KeyName.PartyArenaRankId, state.PartyArenaRankId);
                h.Add(ResumeData.ArenaQuest.KeyName.DefaultArenaPoint, state.DefaultArenaPoint);
                h.Add(ResumeData.ArenaQuest.KeyName.EncounterStory, state.EncounterStory);
                h.Add(ResumeData.ArenaQuest.KeyName.ThumbnailImageList, state.ThumbnailImageList);
                return h;
            }

            #endregion
        }

        /// <summary>
        /// Writes wave enemies in two layouts. One is per-wave tables with index-suffixed keys
        /// (_SerializeQuestWaveEnemies and its reader); the other is the "_"-indexed parallel lists
        /// that DeserializeWaveEnemies reads through GetList.
        /// </summary>
        public static class QuestWaveEnemy
        {
            /// <summary>
            /// Writes the live enemy units as full characters. "WEIF" holds the count, and "eNE" +
            /// index holds each character table, whose own keys also end with "eNE" + index.
            /// </summary>
            public static Hashtable SerializeWaveEnemies()
            {
                List<CharacterCtrl> waveEnemies = BattleParty.Instance.EnemyUnits;

                Hashtable h = new Hashtable();
                // The count is stored first so a reader knows how many "eNE" entries to visit.
                h.Add("WEIF", waveEnemies.Count);

                for (int i = 0; i < waveEnemies.Count; i++)
                {
                    // Example: the third enemy goes under "eNE2", and its HP is at Hp + "eNE2"
                    // inside that table.
                    h.Add("eNE" + i, ArenaBattleHistoryParser.Character.SerializeCharacter("eNE" + i, waveEnemies[i].Status));
                }

                return h;
            }

            /// <summary>
            /// Normal enemies use an empty prefix, so their keys end with just the wave index and
            /// the enemy index.
            /// </summary>
            public static Hashtable SerializeQuestWaveEnemies(int waveIndex, List<BattleDataQuestWaveEnemy> waveEnemies)
            {
                return _SerializeQuestWaveEnemies(string.Empty, waveIndex, waveEnemies);
            }

            /// <summary>
            /// Summons use ResumeData.WaveEnemy.KeyName.Summon as the prefix, so their keys differ
            /// from normal enemies of the same wave and index.
            /// </summary>
            public static Hashtable SerializeQuestWaveSummonEnemies(int waveIndex, List<BattleDataQuestWaveEnemy> waveEnemies)
            {
                return _SerializeQuestWaveEnemies(ResumeData.WaveEnemy.KeyName.Summon, waveIndex, waveEnemies);
            }

            /// <summary>
            /// Writes the count once, then each enemy's fields under keys ending in prefix +
            /// waveIndex + enemy index. Example: wave 2, enemy 0 ends in "20" with the empty
            /// prefix, and in Summon + "20" for summons. The enemy's master data goes into a nested
            /// table built by SerializeEnemy.
            /// </summary>
            public static Hashtable _SerializeQuestWaveEnemies(string _baseKey, int waveIndex, List<BattleDataQuestWaveEnemy> waveEnemies)
            {
                Hashtable h = new Hashtable();
                int numEnemies = waveEnemies.Count;
                long[] id = new long[numEnemies];
                long[] questWaveId = new long[numEnemies];
                long[] enemyId = new long[numEnemies];
                int[] level = new int[numEnemies];
                int[] maxLvl = new int[numEnemies];
                int[] lvlUpV = new int[numEnemies];
                int[] lvlUpTer = new int[numEnemies];
                int[] posY = new int[numEnemies];
                int[] posX = new int[numEnemies];
                int[] dropMin = new int[numEnemies];
                int[] dropMax = new int[numEnemies];
                int[] bossF = new int[numEnemies];
                float[] flinchingRate = new float[numEnemies];
                int[] baseExp = new int[numEnemies];
                int[] maxExp = new int[numEnemies];
                int[] expUp = new int[numEnemies];
                bool[] isSummon = new bool[numEnemies];

                // The count key has no suffix; each wave gets its own table, so one unsuffixed
                // count per table is enough.
                h.Add(ResumeData.WaveEnemy.KeyName.count, numEnemies);
                for (int i = 0; i < numEnemies; i++)
                {
                    id[i] = waveEnemies[i].Id;
                    questWaveId[i] = waveEnemies[i].QuestWaveId;
                    enemyId[i] = waveEnemies[i].EnemyId;
                    level[i] = waveEnemies[i].Level;
                    maxLvl[i] = waveEnemies[i].MaxLevel;
                    lvlUpV[i] = waveEnemies[i].LevelUpValue;
                    lvlUpTer[i] = waveEnemies[i].LevelUpSpan;
                    posX[i] = waveEnemies[i].PositionX;
                    posY[i] = waveEnemies[i].PositionY;
                    dropMin[i] = waveEnemies[i].DropCountMin;
                    dropMax[i] = waveEnemies[i].DropCountMax;
                    bossF[i] = waveEnemies[i].BossFlag;
                    flinchingRate[i] = waveEnemies[i].FlinchingRate;
                    baseExp[i] = waveEnemies[i].BaseExp;
                    maxExp[i] = waveEnemies[i].MaxExp;
                    expUp[i] = waveEnemies[i].ExpUpSpan;
                    isSummon[i] = waveEnemies[i].IsSummon;

                    // Within one table the wave index is fixed, so the enemy index alone keeps the
                    // keys of different enemies apart.
                    string waveKey = _baseKey + waveIndex;
                    h.Add(ResumeData.WaveEnemy.KeyName.id + waveKey + i, id[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.enemyId + waveKey + i, enemyId[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.questWaveId + waveKey + i, questWaveId[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.level + waveKey + i, level[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.levelMax + waveKey + i, maxLvl[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.levelUpValue + waveKey + i, lvlUpV[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.levelUpSpan + waveKey + i, lvlUpTer[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.positionX + waveKey + i, posX[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.positionY + waveKey + i, posY[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.bossFlag + waveKey + i, bossF[i]);
                    // The flinch rate is a float and is stored as a string for the reader to
                    // parse.
                    h.Add(ResumeData.WaveEnemy.KeyName.flinchingRate + waveKey + i, flinchingRate[i].ToString());
                    h.Add(ResumeData.Enemy.KeyName.BaseExp + waveKey + i, baseExp[i]);
                    h.Add(ResumeData.Enemy.KeyName.MaxExp + waveKey + i, maxExp[i]);
                    h.Add(ResumeData.Enemy.KeyName.ExpUpSpan + waveKey + i, expUp[i]);
                    h.Add(ResumeData.WaveEnemy.KeyName.IsSummon + waveKey + i, isSummon[i]);
                    // SerializeEnemy receives waveKey and the enemy index and builds its own
                    // suffix, header + waveKey + index, from them.
                    h.Add(ResumeData.Enemy.KeyName.EnemyData + waveKey + i, SerializeEnemy(waveKey, i, waveEnemies[i]));
                }

                return h;
            }

            /// <summary>
            /// Reads normal enemies with the empty prefix, matching SerializeQuestWaveEnemies.
            /// </summary>
            public static List<ResumeData.WaveEnemy> DeserializeQuestWaveEnemies(int waveIndex, IDictionary source)
            {
                return _DeserializeQuestWaveEnemies(string.Empty, waveIndex, source);
            }

            /// <summary>
            /// Reads summon enemies with the Summon prefix, matching
            /// SerializeQuestWaveSummonEnemies.
            /// </summary>
            public static List<ResumeData.WaveEnemy> DeserializeQuestWaveSummonEnemies(int waveIndex, IDictionary source)
            {
                return _DeserializeQuestWaveEnemies(ResumeData.WaveEnemy.KeyName.Summon, waveIndex, source);
            }

            /// <summary>
            /// Mirrors _SerializeQuestWaveEnemies: reads the count from the unsuffixed key, then
            /// each enemy from the same suffixed keys. The prefix and wave index must match the
            /// writer's, or the reads hit missing keys and throw.
            /// </summary>
            public static List<ResumeData.WaveEnemy> _DeserializeQuestWaveEnemies(string _baseKey, int waveIndex, IDictionary source)
            {
                List<ResumeData.WaveEnemy> list = new List<ResumeData.WaveEnemy>();
                // A null table throws here, so both enemy tables of a wave must exist.
                int numEnemies = (int) (long) source[ResumeData.WaveEnemy.KeyName.count];


                for (int i = 0; i < numEnemies; i++)
                {
                    // Example: wave 2 with the empty prefix gives waveKey "2", so enemy 0's id is
                    // read from id + "20".
                    string waveKey = _baseKey + waveIndex;
                    long id = (long) source[ResumeData.WaveEnemy.KeyName.id + waveKey + i];
                    long enemyId = (long) source[ResumeData.WaveEnemy.KeyName.enemyId + waveKey + i];
                    long questWaveId = (long) source[ResumeData.WaveEnemy.KeyName.questWaveId + waveKey + i];

                    int level = (int) (long) source[ResumeData.WaveEnemy.KeyName.level + waveKey + i];
                    int maxLvl = (int) (long) source[ResumeData.WaveEnemy.KeyName.levelMax + waveKey + i];
                    int lvlUpV = (int) (long) source[ResumeData.WaveEnemy.KeyName.levelUpValue + waveKey + i];
                    int lvlUpTer = (int) (long) source[ResumeData.WaveEnemy.KeyName.levelUpSpan + waveKey + i];
                    int posX = (int) (long) source[ResumeData.WaveEnemy.KeyName.positionX + waveKey + i];
                    int posY = (int) (long) source[ResumeData.WaveEnemy.KeyName.positionY + waveKey + i];
                    int bossF = (int) (long) source[ResumeData.WaveEnemy.KeyName.bossFlag + waveKey + i];
                    // The flinch rate arrives as a string and is parsed back to float.
                    float flinchingRate = float.Parse((string) source[ResumeData.WaveEnemy.KeyName.flinchingRate + waveKey + i]);
                    int baseExp = (int) (long) source[ResumeData.Enemy.KeyName.BaseExp + waveKey + i];
                    int maxExp = (int) (long) source[ResumeData.Enemy.KeyName.MaxExp + waveKey + i];
                    int expUp = (int) (long) source[ResumeData.Enemy.KeyName.ExpUpSpan + waveKey + i];
                    bool isSummon = (bool) source[ResumeData.WaveEnemy.KeyName.IsSummon + waveKey + i];

                    // The master data sits in a nested table whose keys DeserializeEnemy rebuilds
                    // from waveKey and the enemy index.
                    BattleDataEnemy enemy = DeserializeEnemy(waveKey, i, (IDictionary) source[ResumeData.Enemy.KeyName.EnemyData + waveKey + i]);

                    ResumeData.WaveEnemy dst = new ResumeData.WaveEnemy(id, enemyId, enemy, questWaveId, level, maxLvl, lvlUpV, lvlUpTer, posX, posY, bossF, flinchingRate, baseExp, maxExp, expUp, isSummon);

                    list.Add(dst);
                }

                return list;
            }

            /// <summary>
            /// Called from _SerializeQuestWaveEnemies with the enemy's position in the wave as
            /// waveIndex. All keys end with header + _baseKey + waveIndex, and the schedule, skills
            /// and attribute group become nested tables or arrays whose inner keys reuse that
            /// suffix.
            /// </summary>
            public static Hashtable SerializeEnemy(string _baseKey, int waveIndex, BattleDataQuestWaveEnemy waveEnemy)
            {
                BattleDataEnemy enemy = waveEnemy.Enemy;

                // Example: waveKey "2" and enemy 0 give header + "20", so the book number is
                // stored under BookNo + header + "20".
                string baseKey = Next.Resume.ResumeData.WaveEnemy.KeyName.header + _baseKey + waveIndex;

                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Enemy.KeyName.BookNo + baseKey, enemy.BookNo);
                dst.Add(ResumeData.Enemy.KeyName.GroupNo + baseKey, enemy.GroupNo);
                dst.Add(ResumeData.Enemy.KeyName.Name + baseKey, enemy.Name);
                dst.Add(ResumeData.Enemy.KeyName.Caption + baseKey, enemy.Caption);
                dst.Add(ResumeData.Enemy.KeyName.EnemyCategoryId + baseKey, (int) enemy.EnemyCategoryId);
                dst.Add(ResumeData.Enemy.KeyName.EnemyType + baseKey, (int) enemy.EnemyType);
                dst.Add(ResumeData.Enemy.KeyName.JobId + baseKey, enemy.JobId);
                dst.Add(ResumeData.Enemy.KeyName.Element + baseKey, (int) enemy.Element);
                dst.Add(ResumeData.Enemy.KeyName.Hp + baseKey, enemy.Hp);
                dst.Add(ResumeData.Enemy.KeyName.Atk + baseKey, enemy.Atk);
                dst.Add(ResumeData.Enemy.KeyName.Def + baseKey, enemy.Def);
                dst.Add(ResumeData.Enemy.KeyName.Mdef + baseKey, enemy.Mdef);
                dst.Add(ResumeData.Enemy.KeyName.Speed + baseKey, enemy.Speed);
                dst.Add(ResumeData.Enemy.KeyName.EnemyExpGroupNo + baseKey, enemy.EnemyExpGroupNo);
                dst.Add(ResumeData.Enemy.KeyName.MaxLevel + baseKey, enemy.MaxLevel);
                dst.Add(ResumeData.Enemy.KeyName.Exp + baseKey, enemy.Exp);
                dst.Add(ResumeData.Enemy.KeyName.Size + baseKey, (int) enemy.Size);
                // ActiveTimeMax is a float and goes out as a string, which DeserializeEnemy
                // parses.
                dst.Add(ResumeData.Enemy.KeyName.ActiveTimeMax + baseKey, enemy.ActiveTimeMax.ToString());
                dst.Add(ResumeData.Enemy.KeyName.IconImageId + baseKey, enemy.IconImageId);
                dst.Add(ResumeData.Enemy.KeyName.ModelId + baseKey, enemy.ModelId);
                dst.Add(ResumeData.Enemy.KeyName.MaterialId + baseKey, enemy.MaterialId);
                // The schedule count is stored here because the schedule table carries no count of
                // its own, and DeserializeEnemy needs it to size the loop.
                dst.Add(ResumeData.Enemy.KeyName.ScheduleCount + baseKey, enemy.ScheduleSet.Count);
                dst.Add(ResumeData.Enemy.KeyName.EnemySkillCount + baseKey, enemy.EnemySkillSet.Count);
                dst.Add(ResumeData.Enemy.KeyName.ControllerId + baseKey, enemy.ControllerId);
                dst.Add(ResumeData.Enemy.KeyName.VoiceSetId + baseKey, enemy.VoiceSetId);
                // The schedule subtables inside use the full enemy suffix plus each sequence
                // index.
                dst.Add(ResumeData.Enemy.KeyName.ScheduleSet + baseKey, Enemy.SerializeSchedule(baseKey, enemy.ScheduleSet));
                // The skills become an array of tables, one per skill, each keyed with the enemy
                // suffix plus the skill index.
                dst.Add(ResumeData.Enemy.KeyName.EnemySkillSet + baseKey, Skill.SerializeSkillDataList(baseKey, enemy.EnemySkillSet));
                dst.Add(ResumeData.Enemy.KeyName.AttributeGroup.AttributeCount + baseKey, enemy.AttributeGroup.Count);
                // The attribute pairs go into their own table, with their count stored under the
                // key just above.
                dst.Add(ResumeData.Enemy.KeyName.AttributeGroup.Attribute + baseKey, Enemy.SerializeAttributeGroup(baseKey, enemy.AttributeGroup));
                dst.Add(ResumeData.Enemy.KeyName.AttributeGroup.AttributeNo + baseKey, enemy.AttributeGroupNo);

                return dst;
            }

            /// <summary>
            /// Rebuilds the suffix exactly as SerializeEnemy did. The skill array is read element
            /// by element and converted to BattleDataSkill, while the schedule and attribute group
            /// are sized by their stored counts.
            /// </summary>
            public static BattleDataEnemy DeserializeEnemy(string _baseKey, int waveIndex, IDictionary source)
            {
                BattleDataEnemy dst = new BattleDataEnemy();
                // The suffix must match SerializeEnemy's, so the same wave key and enemy index
                // have to be passed in.
                string baseKey = Next.Resume.ResumeData.WaveEnemy.KeyName.header + _baseKey + waveIndex;

                int scheduleSetCount = (int) (long) source[ResumeData.Enemy.KeyName.ScheduleCount + baseKey];
                // The count read just before decides how many sequences are pulled from the
                // schedule table.
                dst.ScheduleSet = Enemy.DeserializeSchedule(baseKey, scheduleSetCount, (IDictionary) source[ResumeData.Enemy.KeyName.ScheduleSet + baseKey]);
                int enemySkillSetCount = (int) (long) source[ResumeData.Enemy.KeyName.EnemySkillCount + baseKey];
                // The skill array's own length decides how many skills are read; each element must
                // be a non-null table, because ConvResumeData2SkillData takes Data from every
                // entry.
                dst.EnemySkillSet = Skill.ConvResumeData2SkillData(Skill.DeserializeSkillDataList(baseKey, (IList) source[ResumeData.Enemy.KeyName.EnemySkillSet + baseKey]));
                dst.BookNo = (int) (long) source[ResumeData.Enemy.KeyName.BookNo + baseKey];
                dst.GroupNo = (int) (long) source[ResumeData.Enemy.KeyName.GroupNo + baseKey];
                dst.Name = (string) source[ResumeData.Enemy.KeyName.Name + baseKey];
                dst.Caption = (string) source[ResumeData.Enemy.KeyName.Caption + baseKey];
                dst.EnemyCategoryId = (long) source[ResumeData.Enemy.KeyName.EnemyCategoryId + baseKey];
                dst.EnemyType = (Constant.EnemyType) (int) (long) source[ResumeData.Enemy.KeyName.EnemyType + baseKey];
                dst.JobId = (int) (long) source[ResumeData.Enemy.KeyName.JobId + baseKey];
                dst.Element = (Constant.Element) (int) (long) source[ResumeData.Enemy.KeyName.Element + baseKey];
                dst.Hp = (int) (long) source[ResumeData.Enemy.KeyName.Hp + baseKey];
                dst.Atk = (int) (long) source[ResumeData.Enemy.KeyName.Atk + baseKey];
                dst.Def = (int) (long) source[ResumeData.Enemy.KeyName.Def + baseKey];
                dst.Mdef = (int) (long) source[ResumeData.Enemy.KeyName.Mdef + baseKey];
                dst.Speed = (int) (long) source[ResumeData.Enemy.KeyName.Speed + baseKey];
                dst.EnemyExpGroupNo = (int) (long) source[ResumeData.Enemy.KeyName.EnemyExpGroupNo + baseKey];
                dst.MaxLevel = (int) (long) source[ResumeData.Enemy.KeyName.MaxLevel + baseKey];
                dst.Exp = (int) (long) source[ResumeData.Enemy.KeyName.Exp + baseKey];
                dst.Size = (Constant.Size) (int) (long) source[ResumeData.Enemy.KeyName.Size + baseKey];
                dst.ActiveTimeMax = float.Parse((string) source[ResumeData.Enemy.KeyName.ActiveTimeMax + baseKey]);
                dst.IconImageId = (string) source[ResumeData.Enemy.KeyName.IconImageId + baseKey];
                dst.ModelId = (string) source[ResumeData.Enemy.KeyName.ModelId + baseKey];
                dst.MaterialId = (int) (long) source[ResumeData.Enemy.KeyName.MaterialId + baseKey];
                dst.ControllerId = (string) source[ResumeData.Enemy.KeyName.ControllerId + baseKey];
                dst.VoiceSetId = (long) source[ResumeData.Enemy.KeyName.VoiceSetId + baseKey];
                int attrGroupCount = (int) (long) source[ResumeData.Enemy.KeyName.AttributeGroup.AttributeCount + baseKey];
                dst.AttributeGroup = Enemy.DeserializeAttributeGroup(baseKey, attrGroupCount, (IDictionary) source[ResumeData.Enemy.KeyName.AttributeGroup.Attribute + baseKey]);
                dst.AttributeGroupNo = (int) (long) source[ResumeData.Enemy.KeyName.AttributeGroup.AttributeNo + baseKey];

                return dst;
            }

            /// <summary>
            /// Reads a flat layout of parallel lists, one GetList call per field with keys of the
            /// form field + waveIndex + "_" + enemy index, then zips them by index into WaveEnemy
            /// objects. Every list must hold numEnemies values boxed as the type its GetList call
            /// expects.
            /// </summary>
            public static List<ResumeData.WaveEnemy> DeserializeWaveEnemies(int waveIndex, IDictionary resource)
            {
                List<ResumeData.WaveEnemy> list = new List<ResumeData.WaveEnemy>();

                // Example: wave 2 makes waveKey "2", so the first enemy's id is read from
                // WaveEnemy.KeyName.id + "2_0".
                string waveKey = waveIndex.ToString();
                // The count key has no suffix; resource is expected to describe one wave.
                int numEnemies = (int) (long) resource[ResumeData.WaveEnemy.KeyName.count];
                List<long> ids = ArenaBattleHistoryParser.GetLongList(ResumeData.WaveEnemy.KeyName.id + waveKey, numEnemies, resource);
                List<long> enemyIds = ArenaBattleHistoryParser.GetLongList(ResumeData.WaveEnemy.KeyName.enemyId + waveKey, numEnemies, resource);
                List<long> questWaveIds = ArenaBattleHistoryParser.GetLongList(ResumeData.WaveEnemy.KeyName.questWaveId + waveKey, numEnemies, resource);
                List<int> levels = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.level + waveKey, numEnemies, resource);
                List<int> maxLvls = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.levelMax + waveKey, numEnemies, resource);
                List<int> lvlUpVs = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.levelUpValue + waveKey, numEnemies, resource);
                List<int> lvlUpTers = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.levelUpSpan + waveKey, numEnemies, resource);
                List<int> posXs = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.positionX + waveKey, numEnemies, resource);
                List<int> posYs = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.positionY + waveKey, numEnemies, resource);
                List<int> bossFs = ArenaBattleHistoryParser.GetIntList(ResumeData.WaveEnemy.KeyName.bossFlag + waveKey, numEnemies, resource);
                List<float> flinchingRates = ArenaBattleHistoryParser.GetFloatList(ResumeData.WaveEnemy.KeyName.flinchingRate + waveKey, numEnemies, resource);
                List<bool> isSummons = ArenaBattleHistoryParser.GetBoolList(ResumeData.WaveEnemy.KeyName.IsSummon + waveKey, numEnemies, resource);

                List<int> baseExps = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.BaseExp + waveKey, numEnemies, resource);
                List<int> maxExps = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.MaxExp + waveKey, numEnemies, resource);
                List<int> expUps = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.ExpUpSpan + waveKey, numEnemies, resource);

                // The attack type and range are read under Enemy keys with the plain wave key,
                // before the header is added below.
                List<int> attackType = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.AttackType + waveKey, numEnemies, resource);
                List<int> attackRageType = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.AttackRangeType + waveKey, numEnemies, resource);

                // From here on the master fields use a key with the enemy header in front, e.g.
                // header + "2" for wave 2.
                waveKey = Next.Resume.ResumeData.WaveEnemy.KeyName.header + waveKey;
                List<int> bookNos = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.BookNo + waveKey, numEnemies, resource);
                List<int> groupNos = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.GroupNo + waveKey, numEnemies, resource);
                List<string> names = ArenaBattleHistoryParser.GetStringList(ResumeData.Enemy.KeyName.Name + waveKey, numEnemies, resource);
                List<string> captions = ArenaBattleHistoryParser.GetStringList(ResumeData.Enemy.KeyName.Caption + waveKey, numEnemies, resource);
                List<int> enemyCategoryIds = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.EnemyCategoryId + waveKey, numEnemies, resource);
                List<int> enemyTypes = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.EnemyType + waveKey, numEnemies, resource);
                List<int> jobIds = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.JobId + waveKey, numEnemies, resource);
                List<int> elements = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Element + waveKey, numEnemies, resource);
                List<int> hps = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Hp + waveKey, numEnemies, resource);
                List<int> atks = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Atk + waveKey, numEnemies, resource);
                List<int> defs = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Def + waveKey, numEnemies, resource);
                List<int> mdefs = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Mdef + waveKey, numEnemies, resource);
                List<int> speeds = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Speed + waveKey, numEnemies, resource);
                List<int> enemyExpGroupNos = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.EnemyExpGroupNo + waveKey, numEnemies, resource);
                List<int> maxLevels = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.MaxLevel + waveKey, numEnemies, resource);
                List<int> exps = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Exp + waveKey, numEnemies, resource);
                List<int> sizes = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.Size + waveKey, numEnemies, resource);
                List<float> activeTimeMaxs = ArenaBattleHistoryParser.GetFloatList(ResumeData.Enemy.KeyName.ActiveTimeMax + waveKey, numEnemies, resource);
                List<string> iconImageIds = ArenaBattleHistoryParser.GetStringList(ResumeData.Enemy.KeyName.IconImageId + waveKey, numEnemies, resource);
                List<string> modelIds = ArenaBattleHistoryParser.GetStringList(ResumeData.Enemy.KeyName.ModelId + waveKey, numEnemies, resource);
                List<int> materialIds = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.MaterialId + waveKey, numEnemies, resource);
                List<int> scheduleCounts = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.ScheduleCount + waveKey, numEnemies, resource);
                List<int> enemySkillCounts = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.EnemySkillCount + waveKey, numEnemies, resource);
                List<string> conrollerIds = ArenaBattleHistoryParser.GetStringList(ResumeData.Enemy.KeyName.ControllerId + waveKey, numEnemies, resource);
                List<long> voiceSetIds = ArenaBattleHistoryParser.GetLongList(ResumeData.Enemy.KeyName.VoiceSetId + waveKey, numEnemies, resource);
                List<int> attrGroupCounts = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.AttributeGroup.AttributeCount + waveKey, numEnemies, resource);
                List<int> attrGroupNos = ArenaBattleHistoryParser.GetIntList(ResumeData.Enemy.KeyName.AttributeGroup.AttributeNo + waveKey, numEnemies, resource);

                for (int i = 0; i < numEnemies; i++)
                {
                    // The drop and key-drop sets are read with 'D' or 'K' and the index appended
                    // to waveKey, e.g. header + "2D0" for wave 2's first enemy. The schedule,
                    // resist group and attribute group use waveKey + index, and the skill list
                    // starts empty and is filled below.
                    ResumeData.WaveEnemy dst = new ResumeData.WaveEnemy(ids[i], enemyIds[i],
                        new ResumeData.Enemy(enemyIds[i],
                                bookNos[i],
                                groupNos[i],
                                names[i],
                                captions[i],
                                enemyCategoryIds[i],
                                (Constant.EnemyType) enemyTypes[i],
                                jobIds[i],
                                (Constant.Element) elements[i],
                                hps[i],
                                atks[i],
                                defs[i],
                                mdefs[i],
                                speeds[i],
                                enemyExpGroupNos[i],
                                maxLevels[i],
                                exps[i],
                                (Constant.Size) sizes[i],
                                activeTimeMaxs[i],
                                iconImageIds[i],
                                modelIds[i],
                                DeserializeDropItemSet(waveKey + 'D' + i, resource),
                                DeserializeDropItemSet(waveKey + 'K' + i, resource),
                                Enemy.DeserializeSchedule(waveKey + i, scheduleCounts[i], resource),
                                new List<Next.Skill.BattleDataSkill>(),
                                Resist.DeserializeResistGroup(waveKey + i, resource),
                                materialIds[i],
                                (Constant.AttackType) attackType[i],
                                (Constant.AttackRangeType) attackRageType[i],
                                conrollerIds[i],
                                voiceSetIds[i],
                                Enemy.DeserializeAttributeGroup(waveKey + i, attrGroupCounts[i], resource),
                                attrGroupNos[i]).EnemyData,
                        questWaveIds[i], levels[i], maxLvls[i], lvlUpVs[i], lvlUpTers[i], posXs[i], posYs[i], bossFs[i], flinchingRates[i],
                        baseExps[i], maxExps[i], expUps[i], isSummons[i]);

                    // The skills are added after construction by appending to the enemy's own
                    // skill set; this flat overload reads every skill from resource itself, with
                    // keys ending in waveKey + enemy index + skill index.
                    var enemySkillDataList = Skill.DeserializeSkillDataList(waveKey + i, enemySkillCounts[i], resource);
                    foreach (var skillData in enemySkillDataList)
                    {
                        Next.Skill.BattleDataSkill skill = skillData.Data;
                        // The skill is appended to the enemy object held by the new WaveEnemy, so
                        // it ends up on the same enemy the constructor built.
                        dst.QuestWaveEnemy.Enemy.EnemySkillSet.Add(skill);
                    }

                    list.Add(dst);
                }
                return list;
            }

            /// <summary>
            /// Creates count empty containers and fills them in four passes, one per master type:
            /// event point, item, equipment and character form. Each pass reads its parallel lists
            /// and sets that master only where its id is nonzero, so one entry can end up with
            /// several masters or none.
            /// </summary>
            public static List<BattleDataEnemyDrop.MasterDataContainer> DeserializeDropItemMaster(string baseKey, int count, IDictionary source)
            {
                List<BattleDataEnemyDrop.MasterDataContainer> masterItems = new List<BattleDataEnemyDrop.MasterDataContainer>();
                for (int i = 0; i < count; i++)
                {
                    // The containers exist before any pass runs, so each pass can assign its
                    // master to the matching index.
                    masterItems.Add(new BattleDataEnemyDrop.MasterDataContainer());
                }

                // Every list is read for all count entries, including entries whose id is 0, so
                // the stored layout must include every key for every index.
                List<long> pointMasterIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.EventPoint.Id + baseKey, count, source);
                List<long> pointMasterEventIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.EventPoint.EventId + baseKey, count, source);
                List<string> pointMasterNames = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.EventPoint.Name + baseKey, count, source);
                for (int i = 0; i < masterItems.Count; i++)
                {
                    // Example: ids [5, 0] set pointMaster on entry 0 and leave entry 1 without
                    // one.
                    if (pointMasterIds[i] == 0)
                    {
                        continue;
                    }
                    masterItems[i].pointMaster = new ParsedEventPoint();
                    masterItems[i].pointMaster.Id = pointMasterIds[i];
                    masterItems[i].pointMaster.EventId = pointMasterEventIds[i];
                    masterItems[i].pointMaster.Name = pointMasterNames[i];
                }

                // The item pass has the same shape: all eleven lists are read, and only entries
                // with a nonzero item id get an itemMaster.
                List<long> itemMasterIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.Id + baseKey, count, source);
                List<string> itemMasterNames = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.Item.Name + baseKey, count, source);
                List<string> itemMasterCaptions = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.Item.Caption + baseKey, count, source);
                List<long> itemMasterCategorys = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.Category + baseKey, count, source);
                List<long> itemMasterItemCategoryIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.ItemCategoryId + baseKey, count, source);
                List<long> itemMasterRaritys = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.Rarity + baseKey, count, source);
                List<long> itemMasterPowers = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.Power + baseKey, count, source);
                List<long> itemMasterSellPrices = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.SellPrice + baseKey, count, source);
                List<long> itemMasterEventOnlyFlgs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.EventOnlyFlg + baseKey, count, source);
                List<long> itemMasterSelfOnlyFlgs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Item.SelfOnlyFlg + baseKey, count, source);
                List<string> itemMasterImageIds = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.Item.ImageId + baseKey, count, source);
                for (int i = 0; i < masterItems.Count; i++)
                {
                    if (itemMasterIds[i] == 0)
                    {
                        continue;
                    }
                    masterItems[i].itemMaster = new ParsedItem();
                    masterItems[i].itemMaster.Id = itemMasterIds[i];
                    masterItems[i].itemMaster.Name = itemMasterNames[i];
                    masterItems[i].itemMaster.Caption = itemMasterCaptions[i];
                    masterItems[i].itemMaster.Category = itemMasterCategorys[i];
                    masterItems[i].itemMaster.ItemCategoryId = itemMasterItemCategoryIds[i];
                    masterItems[i].itemMaster.Rarity = itemMasterRaritys[i];
                    masterItems[i].itemMaster.Power = itemMasterPowers[i];
                    masterItems[i].itemMaster.SellPrice = itemMasterSellPrices[i];
                    masterItems[i].itemMaster.EventOnlyFlg = itemMasterEventOnlyFlgs[i];
                    masterItems[i].itemMaster.SelfOnlyFlg = itemMasterSelfOnlyFlgs[i];
                    masterItems[i].itemMaster.ImageId = itemMasterImageIds[i];
                }

                // The equipment pass reads eighteen lists and fills equipmentMaster only where the
                // equipment id is nonzero.
                List<long> equipmentMasterIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Id + baseKey, count, source);
                List<long> equipmentMasterBookNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.BookNo + baseKey, count, source);
                List<long> equipmentMasterGroupNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.GroupNo + baseKey, count, source);
                List<string> equipmentMasterNames = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.Equipment.Name + baseKey, count, source);
                List<string> equipmentMasterCaptions = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.Equipment.Caption + baseKey, count, source);
                List<long> equipmentMasterRaritys = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Rarity + baseKey, count, source);
                List<long> equipmentMasterCosts = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Cost + baseKey, count, source);
                List<long> equipmentMasterMaxLevels = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.MaxLevel + baseKey, count, source);
                List<long> equipmentMasterCategorys = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Category + baseKey, count, source);
                List<long> equipmentMasterAttributes = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Attribute + baseKey, count, source);
                List<long> equipmentMasterEquipmentExpGroupNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.EquipmentExpGroupNo + baseKey, count, source);
                List<long> equipmentMasterGenders = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Gender + baseKey, count, source);
                List<long> equipmentMasterHps = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Hp + baseKey, count, source);
                List<long> equipmentMasterAtks = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Atk + baseKey, count, source);
                List<long> equipmentMasterDefs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Def + baseKey, count, source);
                List<long> equipmentMasterMdefs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Mdef + baseKey, count, source);
                List<long> equipmentMasterSpeeds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.Speed + baseKey, count, source);
                List<long> equipmentMasterEquipmentOptionIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.Equipment.EquipmentOptionId + baseKey, count, source);
                for (int i = 0; i < masterItems.Count; i++)
                {
                    if (equipmentMasterIds[i] == 0)
                    {
                        continue;
                    }
                    masterItems[i].equipmentMaster = new ParsedEquipment();
                    masterItems[i].equipmentMaster.Id = equipmentMasterIds[i];
                    masterItems[i].equipmentMaster.BookNo = equipmentMasterBookNos[i];
                    masterItems[i].equipmentMaster.GroupNo = equipmentMasterGroupNos[i];
                    masterItems[i].equipmentMaster.Name = equipmentMasterNames[i];
                    masterItems[i].equipmentMaster.Caption = equipmentMasterCaptions[i];
                    masterItems[i].equipmentMaster.Rarity = equipmentMasterRaritys[i];
                    masterItems[i].equipmentMaster.Cost = equipmentMasterCosts[i];
                    masterItems[i].equipmentMaster.MaxLevel = equipmentMasterMaxLevels[i];
                    masterItems[i].equipmentMaster.Category = equipmentMasterCategorys[i];
                    masterItems[i].equipmentMaster.Attribute = equipmentMasterAttributes[i];
                    masterItems[i].equipmentMaster.EquipmentExpGroupNo = equipmentMasterEquipmentExpGroupNos[i];
                    masterItems[i].equipmentMaster.Gender = equipmentMasterGenders[i];
                    masterItems[i].equipmentMaster.Hp = equipmentMasterHps[i];
                    masterItems[i].equipmentMaster.Atk = equipmentMasterAtks[i];
                    masterItems[i].equipmentMaster.Def = equipmentMasterDefs[i];
                    masterItems[i].equipmentMaster.Mdef = equipmentMasterMdefs[i];
                    masterItems[i].equipmentMaster.Speed = equipmentMasterSpeeds[i];
                    masterItems[i].equipmentMaster.EquipmentOptionId = equipmentMasterEquipmentOptionIds[i];
                }

                // The character-form pass fills unitMaster only where the form id is nonzero.
                List<long> characterFormMasterIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Id + baseKey, count, source);
                List<long> characterFormMasterBookNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.BookNo + baseKey, count, source);
                List<long> characterFormMasterGroupNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.GroupNo + baseKey, count, source);
                List<long> characterFormMasterCharacterIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.CharacterId + baseKey, count, source);
                List<string> characterFormMasterNames = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Name + baseKey, count, source);
                List<string> characterFormMasterCaptions = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Caption + baseKey, count, source);
                List<long> characterFormMasterRaritys = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Rarity + baseKey, count, source);
                List<long> characterFormMasterCosts = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Cost + baseKey, count, source);
                List<long> characterFormMasterGenders = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Gender + baseKey, count, source);
                List<long> characterFormMasterJobIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.JobId + baseKey, count, source);
                List<string> characterFormMasterJobNames = ArenaBattleHistoryParser.GetStringList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.JobName + baseKey, count, source);
                List<long> characterFormMasterAttributeIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.AttributeId + baseKey, count, source);
                List<long> characterFormMasterHps = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Hp + baseKey, count, source);
                List<long> characterFormMasterAtks = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Atk + baseKey, count, source);
                List<long> characterFormMasterDefs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Def + baseKey, count, source);
                List<long> characterFormMasterMdefs = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Mdef + baseKey, count, source);
                List<long> characterFormMasterSpeeds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.MasterData.CharacterForm.Speed + baseKey, count, source);
                for (int i = 0; i < masterItems.Count; i++)
                {
                    if (characterFormMasterIds[i] == 0)
                    {
                        continue;
                    }
                    masterItems[i].unitMaster = new ParsedCharacterForm();
                    masterItems[i].unitMaster.Id = characterFormMasterIds[i];
                    masterItems[i].unitMaster.BookNo = characterFormMasterBookNos[i];
                    masterItems[i].unitMaster.GroupNo = characterFormMasterGroupNos[i];
                    masterItems[i].unitMaster.CharacterId = characterFormMasterCharacterIds[i];
                    masterItems[i].unitMaster.Name = characterFormMasterNames[i];
                    masterItems[i].unitMaster.Caption = characterFormMasterCaptions[i];
                    masterItems[i].unitMaster.Rarity = characterFormMasterRaritys[i];
                    masterItems[i].unitMaster.Cost = characterFormMasterCosts[i];
                    masterItems[i].unitMaster.Gender = characterFormMasterGenders[i];
                    masterItems[i].unitMaster.JobId = characterFormMasterJobIds[i];
                    masterItems[i].unitMaster.JobName = characterFormMasterJobNames[i];
                    masterItems[i].unitMaster.AttributeId = characterFormMasterAttributeIds[i];
                    masterItems[i].unitMaster.Hp = characterFormMasterHps[i];
                    masterItems[i].unitMaster.Atk = characterFormMasterAtks[i];
                    masterItems[i].unitMaster.Def = characterFormMasterDefs[i];
                    masterItems[i].unitMaster.Mdef = characterFormMasterMdefs[i];
                    masterItems[i].unitMaster.Speed = characterFormMasterSpeeds[i];
                }

                return masterItems;
            }

            /// <summary>
            /// Reads the count under DropItemCount + baseKey, then one parallel list per field plus
            /// the master containers, and zips them by index into drop entries.
            /// </summary>
            public static List<BattleDataEnemyDrop> DeserializeDropItemSet(string baseKey, IDictionary source)
            {
                List<BattleDataEnemyDrop> list = new List<BattleDataEnemyDrop>();

                // Example: baseKey header + "2D0" reads the count of wave 2's first enemy's drops
                // from DropItemCount + header + "2D0".
                int dropItemCount = (int) (long) source[ResumeData.DropItem.KeyName.DropItemCount + baseKey];

                List<long> ids = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.Id + baseKey, dropItemCount, source);
                List<long> enemyIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.EnemyId + baseKey, dropItemCount, source);
                List<int> categorys = ArenaBattleHistoryParser.GetIntList(ResumeData.DropItem.KeyName.Category + baseKey, dropItemCount, source);
                List<int> dropTimings = ArenaBattleHistoryParser.GetIntList(ResumeData.DropItem.KeyName.DropTiming + baseKey, dropItemCount, source);
                List<long> objectIds = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.ObjectId + baseKey, dropItemCount, source);
                List<int> counts = ArenaBattleHistoryParser.GetIntList(ResumeData.DropItem.KeyName.Count + baseKey, dropItemCount, source);
                List<int> weights = ArenaBattleHistoryParser.GetIntList(ResumeData.DropItem.KeyName.Weight + baseKey, dropItemCount, source);
                List<float> weightRates = ArenaBattleHistoryParser.GetFloatList(ResumeData.DropItem.KeyName.WeightRate + baseKey, dropItemCount, source);
                List<float> weightBonuss = ArenaBattleHistoryParser.GetFloatList(ResumeData.DropItem.KeyName.WeightBonus + baseKey, dropItemCount, source);
                List<long> dropDischargeGroupNos = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.DropDischargeGroupNo + baseKey, dropItemCount, source);
                List<long> dropOrders = ArenaBattleHistoryParser.GetLongList(ResumeData.DropItem.KeyName.DropOrder + baseKey, dropItemCount, source);

                // The masters are read with the same baseKey and count, so their indexes line up
                // with the fields above.
                List<BattleDataEnemyDrop.MasterDataContainer> masterItems = DeserializeDropItemMaster(baseKey, dropItemCount, source);

                for (int i = 0; i < dropItemCount; i++)
                {
                    // Indexing list[i] right after the Add works because each pass appends exactly
                    // one element before filling it.
                    list.Add(new BattleDataEnemyDrop());
                    list[i].Id = ids[i];
                    list[i].EnemyId = enemyIds[i];
                    list[i].Category = (Constant.DropItemType) categorys[i];
                    list[i].DropTiming = (Constant.DropTimingType) dropTimings[i];
                    list[i].Count = counts[i];
                    list[i].Weight = weights[i];
                    list[i].WeightRate = weightRates[i];
                    list[i].WeightBonus = weightBonuss[i];
                    list[i].DropDischargeGroupNo = dropDischargeGroupNos[i];
                    list[i].DropOrder = dropOrders[i];
                    // Each drop takes the container at its own index, which may hold any
                    // combination of masters or none.
                    list[i].MasterData = masterItems[i];
                }

                return list;
            }
        }

        /// <summary>
        /// Stores a resist group as its count plus three parallel lists (type, base amount and
        /// reduce amount) built with SetList, all inside one table.
        /// </summary>
        public static class Resist
        {
            /// <summary>
            /// Here source is the resist table itself. Types come back as long, as MiniJSON returns
            /// whole numbers, and are narrowed; the amounts were written as strings and are parsed
            /// back.
            /// </summary>
            public static List<BattleDataResist> DeserializeResistList(string baseKey, IDictionary source)
            {
                List<BattleDataResist> resistList = new List<BattleDataResist>();

                int resistGroupCount = (int) (long) source[ResumeData.Character.KeyName.ResistGroupCount + baseKey];
                // A zero count returns an empty list without reading any list keys, which is what
                // a table from a null group contains.
                if (resistGroupCount == 0) return resistList;

                // Example: a count of 2 reads ResistGroupType + baseKey + "_0" and "_1", the names
                // SetList gave them.
                List<long> resistTypes = ArenaBattleHistoryParser.GetLongList(ResumeData.Character.KeyName.ResistGroupType + baseKey, resistGroupCount, source);
                List<string> resistBases = ArenaBattleHistoryParser.GetStringList(ResumeData.Character.KeyName.ResistGroupBaseAmount + baseKey, resistGroupCount, source);
                List<string> resistReduces = ArenaBattleHistoryParser.GetStringList(ResumeData.Character.KeyName.ResistGroupReduceAmount + baseKey, resistGroupCount, source);


                for (int i = 0; i < resistGroupCount; i++)
                {
                    BattleDataResist resist = new BattleDataResist();
                    // The long is narrowed to int before the enum cast, mirroring the int cast in
                    // SerializeResistList.
                    resist.Type = (Constant.EnchantType) (int) resistTypes[i];
                    // The amounts were written with float.ToString, and float.Parse restores them.
                    resist.BaseAmount = float.Parse(resistBases[i]);
                    resist.ReduceAmount = float.Parse(resistReduces[i]);
                    resistList.Add(resist);
                }

                return resistList;
            }

            public static BattleDataResist DeserializeResist(string baseKey, IDictionary source)
            {
                BattleDataResist resist = new BattleDataResist();

                return resist;
            }

            /// <summary>
            /// Writes a single resist with plain suffixed keys, without the "_" index that the list
            /// form uses.
            /// </summary>
            public static Hashtable SerializeResist(string baseKey, BattleDataResist target)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Character.KeyName.ResistGroupType + baseKey, (int) target.Type);
                dst.Add(ResumeData.Character.KeyName.ResistGroupBaseAmount + baseKey, target.BaseAmount.ToString());
                dst.Add(ResumeData.Character.KeyName.ResistGroupReduceAmount + baseKey, target.ReduceAmount.ToString());
                return dst;
            }

            /// <summary>
            /// Returns three SetList tables in the order type, base amount, reduce amount. With
            /// baseKey "B", the second resist's type sits at ResistGroupType + "B_1".
            /// </summary>
            public static Hashtable[] SerializeResistList(string baseKey, List<BattleDataResist> list)
            {
                int[] types = new int[list.Count];
                string[] bases = new string[list.Count];
                string[] reduces = new string[list.Count];

                for (int i = 0; i < list.Count; i++)
                {
                    types[i] = (int) list[i].Type;
                    bases[i] = list[i].BaseAmount.ToString();
                    reduces[i] = list[i].ReduceAmount.ToString();
                }
                // The three tables are merged into one by SerializeResistGroup, so their keys must
                // stay distinct, which the different key constants ensure.
                Hashtable[] tables = new Hashtable[3];
                tables[0] = ArenaBattleHistoryParser.SetList<int>(ResumeData.Character.KeyName.ResistGroupType + baseKey, types);
                tables[1] = ArenaBattleHistoryParser.SetList<string>(ResumeData.Character.KeyName.ResistGroupBaseAmount + baseKey, bases);
                tables[2] = ArenaBattleHistoryParser.SetList<string>(ResumeData.Character.KeyName.ResistGroupReduceAmount + baseKey, reduces);
                return tables;
            }

            /// <summary>
            /// Reads the group from the table SerializeCharacter stores under ResistGroup + baseKey.
            /// </summary>
            public static BattleDataResistGroup DeserializeResistGroup(string baseKey, IDictionary source)
            {
                // The resist table must exist, or DeserializeResistList reads from null and
                // throws; SerializeResistGroup returns a table even for a null group.
                BattleDataResistGroup resistGroup = new BattleDataResistGroup();
                resistGroup.ResistList = DeserializeResistList(baseKey, (IDictionary) source[ResumeData.Character.KeyName.ResistGroup + baseKey]);
                return resistGroup;
            }

            /// <summary>
            /// A null group still yields a table with a zero count, so the reader gets an empty
            /// list instead of a missing table.
            /// </summary>
            public static Hashtable SerializeResistGroup(string baseKey, BattleDataResistGroup group)
            {
                if (group == null)
                {
                    Hashtable emp = new Hashtable();
                    emp.Add(ResumeData.Character.KeyName.ResistGroupCount + baseKey, 0);
                    return emp;
                }

                // The count, then the three SetList tables' entries in the same table.
                Hashtable dst = new Hashtable();
                // The count is written before the lists; DeserializeResistList reads it first and
                // returns early when it is zero.
                dst.Add(ResumeData.Character.KeyName.ResistGroupCount + baseKey, group.ResistList.Count);
                foreach (Hashtable table in SerializeResistList(baseKey, group.ResistList))
                {
                    foreach (DictionaryEntry entry in table)
                    {
                        dst.Add(entry.Key, entry.Value);
                    }
                }
                return dst;
            }
        }

        /// <summary>
        /// Skill records nest: a skill table can hold an effect array, a special skill, and before
        /// and after counter skills, each written by these same methods with a longer key prefix.
        /// </summary>
        public static class Skill
        {
            /// <summary>
            /// Makes one table per skill, keyed with baseKey + index; invalid skills become null
            /// elements.
            /// </summary>
            public static Hashtable[] SerializeSkillDataList(string baseKey, List<BattleDataSkill> skills)
            {
                Hashtable[] list = new Hashtable[skills.Count];
                for (int i = 0; i < skills.Count; i++)
                {
                    // SerializeSkillData returns null for a null or non-positive-id skill, so the
                    // array keeps its length with null in that slot.
                    list[i] = SerializeSkillData(baseKey + i, skills[i]);
                }
                return list;
            }

            /// <summary>
            /// Reads each element of the JSON array with baseKey + index as its suffix. A null
            /// element gives a null entry, because DeserializeSkill returns null for a null table.
            /// </summary>
            public static List<ResumeData.Skill> DeserializeSkillDataList(string baseKey, IList source)
            {
                List<ResumeData.Skill> list = new List<ResumeData.Skill>();
                for (int i = 0; i < source.Count; i++)
                {
                    list.Add(DeserializeSkill(baseKey + i, (IDictionary) source[i]));
                }
                return list;
            }

            /// <summary>
            /// Unwraps each record to its BattleDataSkill in list order; every entry must be
            /// non-null, because each one's Data is taken.
            /// </summary>
            public static List<BattleDataSkill> ConvResumeData2SkillData(List<ResumeData.Skill> target)
            {
                List<BattleDataSkill> list = new List<BattleDataSkill>();
                foreach (ResumeData.Skill skill in target)
                {
                    list.Add(skill.Data);
                }
                return list;
            }

            /// <summary>
            /// A null skill or an Id of 0 or less gives null. Nested records use their outer key
            /// plus baseKey as their own baseKey, so a before-counter skill is keyed with
            /// BeforeSkillData + baseKey inside its table. Recursion through counter and special
            /// skills ends where a link is null or has no positive id.
            /// </summary>
            public static Hashtable SerializeSkillData(string baseKey, BattleDataSkill skill)
            {
                if (skill == null || skill.Id <= 0)
                {
                    return null;
                }
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Skill.KeyName.Id + baseKey, skill.Id);
                dst.Add(ResumeData.Skill.KeyName.Name + baseKey, skill.Name);
                dst.Add(ResumeData.Skill.KeyName.Caption + baseKey, skill.Summary);
                dst.Add(ResumeData.Skill.KeyName.Category + baseKey, (int) skill.Category);
                dst.Add(ResumeData.Skill.KeyName.Level + baseKey, skill.Level);
                dst.Add(ResumeData.Skill.KeyName.MaxLevel + baseKey, skill.MaxLevel);
                dst.Add(ResumeData.Skill.KeyName.Element + baseKey, (int) skill.Element);
                dst.Add(ResumeData.Skill.KeyName.EquipmentCategory + baseKey, (int) skill.EquipmentCategory);
                dst.Add(ResumeData.Skill.KeyName.UseSp + baseKey, skill.Cost);
                dst.Add(ResumeData.Skill.KeyName.Timing + baseKey, (int) skill.Timing);
                // The rengeki duration and start time are floats and travel as strings.
                dst.Add(ResumeData.Skill.KeyName.RengekiDuration + baseKey, skill.RengekiDuration.ToString());
                dst.Add(ResumeData.Skill.KeyName.RengekiStartTime + baseKey, skill.RengekiStartTime.ToString());
                dst.Add(ResumeData.Skill.KeyName.LowerSkillId + baseKey, skill.LowerSkillId);
                dst.Add(ResumeData.Skill.KeyName.IsLeaderSkill + baseKey, skill.IsLeaderSkill);
                dst.Add(ResumeData.Skill.KeyName.AnimId + baseKey, skill.AnimId);
                dst.Add(ResumeData.Skill.KeyName.AnimIdCount + baseKey, skill.AnimIdCount);
                dst.Add(ResumeData.Skill.KeyName.AnimTransType + baseKey, (int) skill.AnimTransType);
                // The effect count and the effect array are stored together; DeserializeSkill
                // reads exactly that many elements from the array.
                dst.Add(ResumeData.Skill.KeyName.SkillEffectCount + baseKey, skill.SkillEffects.Count);
                dst.Add(ResumeData.Skill.KeyName.SkillEffect + baseKey, SerializeSkillEffectDataList(ResumeData.Skill.KeyName.SkillEffect + baseKey, skill.SkillEffects));
                dst.Add(ResumeData.Skill.KeyName.IsRengeki + baseKey, skill.IsRengeki);
                dst.Add(ResumeData.Skill.KeyName.AttackType + baseKey, (int) skill.AttackType);
                dst.Add(ResumeData.Skill.KeyName.AttackRangeType + baseKey, (int) skill.AttackRangeType);
                // The special skill is nested with SpecialSkill + baseKey as its suffix and is
                // null when absent.
                dst.Add(ResumeData.Skill.KeyName.SpecialSkill + baseKey, SerializeSpecialSkill(ResumeData.Skill.KeyName.SpecialSkill + baseKey, skill.SpecialSkill));
                // The before and after counter skills reuse this same method, so they are stored
                // as full skill tables or null.
                dst.Add(ResumeData.Skill.KeyName.BeforeSkillData + baseKey, SerializeSkillData(ResumeData.Skill.KeyName.BeforeSkillData + baseKey, skill.BeforeCounterSkillData));
                dst.Add(ResumeData.Skill.KeyName.AfterSkillData + baseKey, SerializeSkillData(ResumeData.Skill.KeyName.AfterSkillData + baseKey, skill.AfterCounterSkillData));
                return dst;
            }

            /// <summary>
            /// Reads every skill from the same flat table with baseKey + index suffixes. Null
            /// results are skipped, which happens only when source itself is null, so a null source
            /// gives an empty list.
            /// </summary>
            public static List<ResumeData.Skill> DeserializeSkillDataList(string baseKey, int count, IDictionary source)
            {
                List<ResumeData.Skill> list = new List<ResumeData.Skill>(count);
                for (int i = 0; i < count; i++)
                {
                    // The whole table is passed each time; only the suffix changes from one index
                    // to the next.
                    ResumeData.Skill target = DeserializeSkill(baseKey + i, source);
                    if (target == null)
                    {
                        continue;
                    }
                    list.Add(target);
                }
                return list;
            }

            /// <summary>
            /// A null table gives null; otherwise every key SerializeSkillData writes must be
            /// present. Nested records are read with the writer's prefixes, and counter skills are
            /// unwrapped to their Data, staying null when absent.
            /// </summary>
            public static ResumeData.Skill DeserializeSkill(string baseKey, IDictionary source)
            {
                // A null entry marks a skill that was absent or had no positive id when written.
                if (source == null) return null;

                long id = (long) source[ResumeData.Skill.KeyName.Id + baseKey];
                string name = (string) source[ResumeData.Skill.KeyName.Name + baseKey];
                string caption = (string) source[ResumeData.Skill.KeyName.Caption + baseKey];
                Constant.SkillCategory category = (Constant.SkillCategory) (int) (long) source[ResumeData.Skill.KeyName.Category + baseKey];
                int level = (int) (long) source[ResumeData.Skill.KeyName.Level + baseKey];
                int maxLevel = (int) (long) source[ResumeData.Skill.KeyName.MaxLevel + baseKey];
                Constant.Element element = (Constant.Element) (int) (long) source[ResumeData.Skill.KeyName.Element + baseKey];
                Constant.WeaponType equipmentCategory = (Constant.WeaponType) (int) (long) source[ResumeData.Skill.KeyName.EquipmentCategory + baseKey];
                int useSp = (int) (long) source[ResumeData.Skill.KeyName.UseSp + baseKey];
                Constant.SkillAvailablePhase timing = (Constant.SkillAvailablePhase) (int) (long) source[ResumeData.Skill.KeyName.Timing + baseKey];
                // Both rengeki values were stored as text and are parsed back to float here.
                float rengekiDuration = float.Parse((string) source[ResumeData.Skill.KeyName.RengekiDuration + baseKey]);
                float rengekiStartTime = float.Parse((string) source[ResumeData.Skill.KeyName.RengekiStartTime + baseKey]);
                long lowerSkillId = (long) source[ResumeData.Skill.KeyName.LowerSkillId + baseKey];
                bool isLeaderSkill = (bool) source[ResumeData.Skill.KeyName.IsLeaderSkill + baseKey];
                string animId = (string) source[ResumeData.Skill.KeyName.AnimId + baseKey];
                int animIdCount = (int) (long) source[ResumeData.Skill.KeyName.AnimIdCount + baseKey];
                Constant.AnimationTransType animTransType = (Constant.AnimationTransType) (int) (long) source[ResumeData.Skill.KeyName.AnimTransType + baseKey];
                int skillEffectCount = (int) (long) source[ResumeData.Skill.KeyName.SkillEffectCount + baseKey];
                // The effect array arrives as an IList, MiniJSON's form of a JSON array.
                IList source_skillEffect = (IList) source[ResumeData.Skill.KeyName.SkillEffect + baseKey];
                List<BattleDataSkillEffect> script = DeserializeSkillEffects(ResumeData.Skill.KeyName.SkillEffect + baseKey, source_skillEffect, skillEffectCount);
                bool isRengeki = (bool) source[ResumeData.Skill.KeyName.IsRengeki + baseKey];
                Constant.AttackType attackType = (Constant.AttackType) (int) (long) source[ResumeData.Skill.KeyName.AttackType + baseKey];
                Constant.AttackRangeType attackRangeType = (Constant.AttackRangeType) (int) (long) source[ResumeData.Skill.KeyName.AttackRangeType + baseKey];
                // The special skill reader returns null both for a null table and for an id of 0
                // or less.
                BattleDataSpecialSkill specialSkills = DeserializeSpecialSkill(ResumeData.Skill.KeyName.SpecialSkill + baseKey, (IDictionary) source[ResumeData.Skill.KeyName.SpecialSkill + baseKey]);
                // The counter skills are read through this same method, so they may themselves
                // hold further counter skills.
                ResumeData.Skill beforeCounterSkillSkill = DeserializeSkill(ResumeData.Skill.KeyName.BeforeSkillData + baseKey, (IDictionary) source[ResumeData.Skill.KeyName.BeforeSkillData + baseKey]);
                ResumeData.Skill afterCounterSkillSkill = DeserializeSkill(ResumeData.Skill.KeyName.AfterSkillData + baseKey, (IDictionary) source[ResumeData.Skill.KeyName.AfterSkillData + baseKey]);
                BattleDataSkill beforeCounterSkillData2 = beforeCounterSkillSkill == null ? null : beforeCounterSkillSkill.Data;
                BattleDataSkill afterCounterSkillData2 = afterCounterSkillSkill == null ? null : afterCounterSkillSkill.Data;
                // The constructor receives the unwrapped counter skills, so nulls pass through
                // unchanged when a counter skill is absent.
                ResumeData.Skill dst = new ResumeData.Skill(
                    id, name, caption, category, level, maxLevel, element, equipmentCategory, useSp,
                    timing, rengekiDuration, rengekiStartTime, lowerSkillId, isLeaderSkill, animId, animIdCount,
                    animTransType, script, isRengeki, attackType, attackRangeType, specialSkills, beforeCounterSkillData2, afterCounterSkillData2);

                return dst;
            }

            /// <summary>
            /// Returns null for null. Dates go out through ToString, and the triggering ids go into
            /// a SetList table nested under their own key, with the id count beside it.
            /// </summary>
            public static Hashtable SerializeSpecialSkill(string baseKey, BattleDataSpecialSkill specialSkill)
            {
                if (specialSkill == null) return null;
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.SpecialSkill.KeyName.Id + baseKey, specialSkill.Id);
                dst.Add(ResumeData.SpecialSkill.KeyName.SpecialSkillId + baseKey, specialSkill.SpecialSkillId);
                dst.Add(ResumeData.SpecialSkill.KeyName.SkillId + baseKey, specialSkill.SkillId);
                // The dates are stored as text; DeserializeSpecialSkill parses them back with
                // DateTime.TryParse.
                dst.Add(ResumeData.SpecialSkill.KeyName.StartDate + baseKey, specialSkill.StartDate.ToString());
                dst.Add(ResumeData.SpecialSkill.KeyName.EndData + baseKey, specialSkill.EndData.ToString());
                dst.Add(ResumeData.SpecialSkill.KeyName.TrigeringType + baseKey, (int) specialSkill.TrigeringType);
                // The nested SetList table uses TrigeringObjectId + baseKey as its prefix, so its
                // keys are that prefix + "_" + index.
                dst.Add(ResumeData.SpecialSkill.KeyName.TrigeringObjectId + baseKey, ArenaBattleHistoryParser.SetList<long>(ResumeData.SpecialSkill.KeyName.TrigeringObjectId + baseKey, specialSkill.TrigeringObjectId));
                // The count lets DeserializeSpecialSkill call GetLongList with the right length.
                dst.Add(ResumeData.SpecialSkill.KeyName.TrigeringObjectIdCount + baseKey, specialSkill.TrigeringObjectId.Count);
                // The wrapped skill is stored under Skill + baseKey and is null when the skill is
                // null or has no positive id.
                dst.Add(ResumeData.SpecialSkill.KeyName.Skill + baseKey, SerializeSkillData(ResumeData.SpecialSkill.KeyName.Skill + baseKey, specialSkill.SpecialSkillData));
                return dst;
            }

            /// <summary>
            /// A null table or an Id of 0 or less gives null. The nested skill must be present,
            /// because its Data is taken directly.
            /// </summary>
            public static BattleDataSpecialSkill DeserializeSpecialSkill(string baseKey, IDictionary source)
            {
                if (source == null) return null;
                BattleDataSpecialSkill dst = new BattleDataSpecialSkill();
                dst.Id = (long) source[ResumeData.SpecialSkill.KeyName.Id + baseKey];
                // This id check means a special skill with a non-positive id reads as absent.
                if (dst.Id <= 0)
                {
                    return null;
                }
                dst.SpecialSkillId = (long) source[ResumeData.SpecialSkill.KeyName.SpecialSkillId + baseKey];
                dst.SkillId = (long) source[ResumeData.SpecialSkill.KeyName.SkillId + baseKey];
                DateTime startDate;
                // If the text does not parse, TryParse leaves DateTime.MinValue in the out value,
                // and that value is stored.
                DateTime.TryParse((string) source[ResumeData.SpecialSkill.KeyName.StartDate + baseKey], out startDate);
                dst.StartDate = startDate;
                DateTime endDate;
                DateTime.TryParse((string) source[ResumeData.SpecialSkill.KeyName.EndData + baseKey], out endDate);
                dst.EndData = endDate;
                dst.TrigeringType = (Constant.SpecialSkillCategory) (int) (long) source[ResumeData.SpecialSkill.KeyName.TrigeringType + baseKey];
                int triCnt = (int) (long) source[ResumeData.SpecialSkill.KeyName.TrigeringObjectIdCount + baseKey];
                // The triggering ids are read with GetLongList from the nested SetList table, with
                // keys of the form TrigeringObjectId + baseKey + "_" + index; MiniJSON returns
                // them as long, which matches.
                dst.TrigeringObjectId = ArenaBattleHistoryParser.GetLongList(ResumeData.SpecialSkill.KeyName.TrigeringObjectId + baseKey, triCnt, (IDictionary) source[ResumeData.SpecialSkill.KeyName.TrigeringObjectId + baseKey]);
                // A missing nested skill makes DeserializeSkill return null, and reading .Data
                // from it throws.
                dst.SpecialSkillData = DeserializeSkill(ResumeData.SpecialSkill.KeyName.Skill + baseKey, (IDictionary) source[ResumeData.SpecialSkill.KeyName.Skill + baseKey]).Data;
                return dst;
            }

            /// <summary>
            /// Makes one table per effect, keyed with baseKey + index; invalid effects become null
            /// elements.
            /// </summary>
            public static Hashtable[] SerializeSkillEffectDataList(string baseKey, List<BattleDataSkillEffect> skills)
            {
                Hashtable[] list = new Hashtable[skills.Count];
                for (int i = 0; i < skills.Count; i++)
                {
                    list[i] = SerializeSkillEffectData(baseKey + i, skills[i]);
                }
                return list;
            }

            /// <summary>
            /// A null effect or a non-positive id gives null. The float values, both the
            /// level-up-free and the modified ones, are stored as strings.
            /// </summary>
            public static Hashtable SerializeSkillEffectData(string baseKey, BattleDataSkillEffect skillEffect)
            {
                if (skillEffect == null || skillEffect.Id <= 0)
                {
                    return null;
                }
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.SkillEffect.KeyName.Id + baseKey, skillEffect.Id);
                dst.Add(ResumeData.SkillEffect.KeyName.Level + baseKey, skillEffect.Level);
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantType + baseKey, (int) skillEffect.EnchantType);
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantValueType + baseKey, (int) skillEffect.EnchantValueType);
                // The value without level-up and the modified value are stored separately, and the
                // reader passes both to the constructor.
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantValue + baseKey, skillEffect.EnchantValueWithoutLevelUp.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.ModefiedEnchantValue + baseKey, skillEffect.ModefiedEnchantValue.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantTime + baseKey, skillEffect.EnchantTime.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantRate + baseKey, skillEffect.EnchantRate.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EffectType + baseKey, (int) skillEffect.EffectType);
                dst.Add(ResumeData.SkillEffect.KeyName.EffectValue + baseKey, skillEffect.EffectValueWithoutLevelUp.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.ModefiedEffectValue + baseKey, skillEffect.ModefiedEffectValue.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EffectValueType + baseKey, (int) skillEffect.EffectValueType);
                dst.Add(ResumeData.SkillEffect.KeyName.EffectValueUpRate + baseKey, skillEffect.EffectValueUpRate.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EnchantValueUpRate + baseKey, skillEffect.EnchantValueUpRate.ToString());
                dst.Add(ResumeData.SkillEffect.KeyName.EffectTarget + baseKey, skillEffect.EffectTarget);
                dst.Add(ResumeData.SkillEffect.KeyName.AndOr + baseKey, skillEffect.AndOr);
                dst.Add(ResumeData.SkillEffect.KeyName.ConditionType + baseKey, (int) skillEffect.ConditionType);
                dst.Add(ResumeData.SkillEffect.KeyName.ConditionScript + baseKey, skillEffect.ConditionScript);
                dst.Add(ResumeData.SkillEffect.KeyName.EffectiveBattleCategory + baseKey, (int) skillEffect.EffectiveBattleCategory);
                dst.Add(ResumeData.SkillEffect.KeyName.Range + baseKey, (int) skillEffect.Range);
                dst.Add(ResumeData.SkillEffect.KeyName.CombiTargetCategory + baseKey, (int) skillEffect.CombiTargetCategory);
                dst.Add(ResumeData.SkillEffect.KeyName.CombiTargetNo + baseKey, skillEffect.CombiTargetNo);
                dst.Add(ResumeData.SkillEffect.KeyName.AttackType + baseKey, (int) skillEffect.AttackType);
                dst.Add(ResumeData.SkillEffect.KeyName.AttackRangeType + baseKey, (int) skillEffect.AttackRangeType);
                return dst;
            }

            /// <summary>
            /// Reads count elements. Every element must be present, because its Data is taken.
            /// </summary>
            public static List<BattleDataSkillEffect> DeserializeSkillEffects(string baseKey, IList source, int count)
            {
                List<BattleDataSkillEffect> list = new List<BattleDataSkillEffect>();
                for (int i = 0; i < count; i++)
                {
                    // Each element uses baseKey + i as its suffix, matching
                    // SerializeSkillEffectDataList.
                    list.Add(DeserializeSkillEffect(baseKey + i, (IDictionary) source[i]).Data);
                }
                return list;
            }

            /// <summary>
            /// Mirrors SerializeSkillEffectData: enums narrow from long, floats parse from strings,
            /// and text fields stay strings.
            /// </summary>
            public static ResumeData.SkillEffect DeserializeSkillEffect(string baseKey, IDictionary source)
            {
                long id = (long) source[ResumeData.SkillEffect.KeyName.Id + baseKey];
                int level = (int) (long) source[ResumeData.SkillEffect.KeyName.Level + baseKey];
                Constant.EnchantType enchantType = (Constant.EnchantType) (int) (long) source[ResumeData.SkillEffect.KeyName.EnchantType + baseKey];
                Constant.ValueType enchantValueType = (Constant.ValueType) (int) (long) source[ResumeData.SkillEffect.KeyName.EnchantValueType + baseKey];
                float enchantValueWithoutLevelUp = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EnchantValue + baseKey]);
                float modefiedEnchantValue = float.Parse((string) source[ResumeData.SkillEffect.KeyName.ModefiedEnchantValue + baseKey]);
                float enchantTime = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EnchantTime + baseKey]);
                float enchantRate = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EnchantRate + baseKey]);
                Constant.SkillType effectType = (Constant.SkillType) (int) (long) source[ResumeData.SkillEffect.KeyName.EffectType + baseKey];
                float effectValueWithoutLevelUp = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EffectValue + baseKey]);
                float modefiedEffectValue = float.Parse((string) source[ResumeData.SkillEffect.KeyName.ModefiedEffectValue + baseKey]);
                Constant.ValueType effectValueType = (Constant.ValueType) (int) (long) source[ResumeData.SkillEffect.KeyName.EffectValueType + baseKey];
                float effectValueUpRate = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EffectValueUpRate + baseKey]);
                float enchantValueUpRate = float.Parse((string) source[ResumeData.SkillEffect.KeyName.EnchantValueUpRate + baseKey]);
                string effectTarget = (string) source[ResumeData.SkillEffect.KeyName.EffectTarget + baseKey];
                int andOr = (int) (long) source[ResumeData.SkillEffect.KeyName.AndOr + baseKey];
                Constant.SkillConditionType conditionType = (Constant.SkillConditionType) (int) (long) source[ResumeData.SkillEffect.KeyName.ConditionType + baseKey];
                string conditionScript = (string) source[ResumeData.SkillEffect.KeyName.ConditionScript + baseKey];
                Constant.SkillEffectiveBattleCategory effectiveBattleCategory = (Constant.SkillEffectiveBattleCategory) (int) (long) source[ResumeData.SkillEffect.KeyName.EffectiveBattleCategory + baseKey];
                Constant.SkillRange range = (Constant.SkillRange) (int) (long) source[ResumeData.SkillEffect.KeyName.Range + baseKey];
                Constant.SkillCombiCategory combiTargetCategory = (Constant.SkillCombiCategory) (int) (long) source[ResumeData.SkillEffect.KeyName.CombiTargetCategory + baseKey];
                string combiTargetNo = (string) source[ResumeData.SkillEffect.KeyName.CombiTargetNo + baseKey];
                Constant.AttackType attackType = (Constant.AttackType) (int) (long) source[ResumeData.SkillEffect.KeyName.AttackType + baseKey];
                Constant.AttackRangeType attackRangeType = (Constant.AttackRangeType) (int) (long) source[ResumeData.SkillEffect.KeyName.AttackRangeType + baseKey];
                ResumeData.SkillEffect dst = new ResumeData.SkillEffect(
                    id, level, enchantType, enchantValueType, enchantValueWithoutLevelUp, modefiedEnchantValue, enchantTime, enchantRate, effectType,
                    effectValueWithoutLevelUp, modefiedEffectValue, effectValueType, effectValueUpRate, enchantValueUpRate, effectTarget, andOr,
                    conditionType, conditionScript, effectiveBattleCategory, range, combiTargetCategory, combiTargetNo, attackType, attackRangeType);

                return dst;
            }

            /// <summary>
            /// Puts each passive collection's skill data, obtained with GetSkillData(null), into
            /// one table per index, with SkillData + baseKey + index as its suffix.
            /// </summary>
            public static Hashtable[] SerializePassiveSkillCollectionList(string baseKey, List<PassiveSkillCollection> passiveSkills)
            {
                int numSkillData = passiveSkills.Count;
                Hashtable[] dst = new Hashtable[numSkillData];
                for (int i = 0; i < numSkillData; i++)
                {
                    // Example: baseKey LeaderSkillData + "B" and the first entry give suffix
                    // SkillData + LeaderSkillData + "B0".
                    dst[i] = SerializeSkillData(ResumeData.PassiveSkill.KeyName.SkillData + baseKey + i, passiveSkills[i].GetSkillData(null));
                }
                return dst;
            }

            /// <summary>
            /// Reads count elements of the JSON array. Each element goes to the single-record
            /// overload with baseKey + index, which matches the writer's SkillData + baseKey +
            /// index suffix.
            /// </summary>
            public static List<ResumeData.PassiveSkill> DeserializePassiveSkillCollectionList(string baseKey, int count, IList source)
            {
                List<ResumeData.PassiveSkill> list = new List<ResumeData.PassiveSkill>();
                for (int i = 0; i < count; i++)
                {
                    // The element must be a table; a null element makes the skill read return
                    // null, and taking its Data then throws.
                    ResumeData.PassiveSkill target = DeserializePassiveSkillCollectionList(baseKey + i, (IDictionary) source[i]);
                    list.Add(target);
                }
                return list;
            }

            /// <summary>
            /// Reads count records from one flat table, each skill under SkillData + baseKey +
            /// index.
            /// </summary>
            public static List<ResumeData.PassiveSkill> DeserializePassiveSkillCollectionList(string baseKey, int count, IDictionary source)
            {
                List<ResumeData.PassiveSkill> list = new List<ResumeData.PassiveSkill>();
                for (int i = 0; i < count; i++)
                {
                    // The pattern lists and the skill all use the same baseKey + index suffix
                    // after their key constants.
                    ResumeData.PassiveSkill target = new ResumeData.PassiveSkill(
                        DeserializePassiveSkillPatternList(ResumeData.PassiveSkill.KeyName.NormalPattern + baseKey + i, source),
                        DeserializePassiveSkillPatternList(ResumeData.PassiveSkill.KeyName.SpecialPattern + baseKey + i, source),
                        DeserializeSkill(ResumeData.PassiveSkill.KeyName.SkillData + baseKey + i, source).Data);
                    list.Add(target);
                }
                return list;
            }

            /// <summary>
            /// The skill must be present, because its Data is taken directly.
            /// </summary>
            public static ResumeData.PassiveSkill DeserializePassiveSkillCollectionList(string baseKey, IDictionary source)
            {
                ResumeData.PassiveSkill target = new ResumeData.PassiveSkill(
                    DeserializePassiveSkillPatternList(ResumeData.PassiveSkill.KeyName.NormalPattern + baseKey, source),
                    DeserializePassiveSkillPatternList(ResumeData.PassiveSkill.KeyName.SpecialPattern + baseKey, source),
                    DeserializeSkill(ResumeData.PassiveSkill.KeyName.SkillData + baseKey, source).Data);
                return target;
            }

            public static void SerializePassiveSkillPatternList(string baseKey, List<PassiveSkillPattern> passiveSkills)
            {
            }

            public static List<PassiveSkillPattern> DeserializePassiveSkillPatternList(string baseKey, IDictionary source)
            {
                List<PassiveSkillPattern> list = new List<PassiveSkillPattern>();
                return list;
            }
        }

        /// <summary>
        /// Top level of the history record: the key constants of the root JSON object and the
        /// methods that assemble it or split it apart.
        /// </summary>
        public static class Common
        {
            /// <summary>
            /// These strings are the root keys of the JSON object, and Serialize and Deserialize
            /// must use the same values for a record to read back.
            /// </summary>
            public static readonly string PlayerSide = "plsd";
            public static readonly string EnemySide = "ensd";
            public static readonly string NPCQuest = "nbtl";
            public static readonly string Number = "rdsd";
            public static readonly string Number2 = "rdsdt";
            public static readonly string Arena = "saqd";
            public static readonly string BattleType = "btyp";
            public static readonly string BattleTime = "bttm";

            /// <summary>
            /// Reads players, then waves, then seeds, then the arena selection, battle type and
            /// time. The arena step writes into the shared state (gv) instead of the
            /// returned object.
            /// </summary>
            public static ResumeData.HistoryData Deserialize(string code)
            {
                // MiniJSON gives whole numbers back as long and nested objects as dictionaries,
                // which every reader below relies on.
                IDictionary h = (IDictionary) Json.Deserialize(code);
                ResumeData.HistoryData dst = new ResumeData.HistoryData();

                // Clearing first means the list ends up with exactly the two entries
                // DeserializePlayerInformation returns, whatever the constructor put in it.
                dst.players.Clear();
                dst.players.AddRange(DeserializePlayerInformation(h));

                // The wave table is read with the same layout SerializeQuestWave wrote.
                dst.npcQuest = QuestWave.DeserializeQuestWave((IDictionary) h[NPCQuest]);
                // The seeds were written as strings, so they are parsed with int.Parse.
                dst.seedNumber = int.Parse((string) h[Number]);
                dst.seedNumber2 = int.Parse((string) h[Number2]);
                // Serialize always writes a table here, empty when nothing is selected, so the
                // reader's Contains call has a dictionary to work on.
                QuestWave.DeserializeSelectArenaQuestSceneState((IDictionary) h[Arena]);
                dst.selectBattleType = DeserializeSelectBattleType(h);
                dst.battleTime = DeserializeSelectBattleTime(h);

                return dst;
            }

            /// <summary>
            /// Puts the player under PlayerSide and the rival under EnemySide, with the caller's
            /// party tables and the action lists of history.players[0] and [1], so history must
            /// hold at least two players. The player models come from the live arena party and are
            /// null when a unit or its status is missing.
            /// </summary>
            public static string Serialize(ResumeData.HistoryData history, Hashtable playerParty, Hashtable enemyParty)
            {
                ArenaBattleParty party = ArenaBattleParty.Instance;
                // The custom model is taken only when both unit and status exist; otherwise null
                // goes in, and SerializeCharacterInfo stores that as null.
                var mainPl = party.PlayerUnit != null && party.PlayerUnit.Status != null ? party.PlayerUnit.Status.CustomChara : null;
                var subPl = party.RivalPlayerUnit != null && party.RivalPlayerUnit.Status != null ? party.RivalPlayerUnit.Status.CustomChara : null;

                IDictionary dst = new Hashtable();
                // Both sides use an empty baseKey, which DeserializePlayerModel depends on, since
                // it reads model keys without a suffix.
                dst.Add(PlayerSide, SerializePlayer(string.Empty, playerParty, mainPl, history.players[0].action));
                dst.Add(EnemySide, SerializeRival(string.Empty, enemyParty, subPl, history.players[1].action));
                dst.Add(NPCQuest, QuestWave.SerializeQuestWave());
                // The seeds and the clear time go out as strings and are parsed back by
                // Deserialize.
                dst.Add(Number, BattleRandom._BattleSeed.StartSeed.ToString());
                dst.Add(Number2, BattleRandom._TargetSeed.StartSeed.ToString());
                dst.Add(Arena, QuestWave.SerializeSelectArenaQuestSceneState());
                dst.Add(BattleType, UniqueComponent<gv>.Instance.SelectArenaBattleType);
                // The clear time is written as text and read back by DeserializeSelectBattleTime
                // with float.Parse.
                dst.Add(BattleTime, Bellero.Singleton<GameScoreSetting, GameScoreSetting.Traits>.Instance.ClearTimeSecond.ToString());

                // The finished Hashtable becomes a JSON object, and its nested arrays of tables
                // become JSON arrays.
                string code = Json.Serialize(dst);

                return code;
            }

            /// <summary>
            /// Parses the JSON text and reads both sides from the resulting root object.
            /// </summary>
            public static List<ResumeData.PlayerInformation> DeserializePlayerInformation(string code)
            {
                return DeserializePlayerInformation((IDictionary) Json.Deserialize(code));
            }

            /// <summary>
            /// Reads the player first and the rival second, the same order Serialize writes them,
            /// so index 0 is the player and index 1 is the rival.
            /// </summary>
            public static List<ResumeData.PlayerInformation> DeserializePlayerInformation(IDictionary source)
            {
                List<ResumeData.PlayerInformation> players = new List<ResumeData.PlayerInformation>();

                // Both sides are read with an empty baseKey, matching Serialize.
                players.Add(DeserializePlayer(string.Empty, (IDictionary) source[PlayerSide]));
                players.Add(DeserializePlayer(string.Empty, (IDictionary) source[EnemySide]));

                return players;
            }

            /// <summary>
            /// Parses the JSON text and reads only the battle type from the root object.
            /// </summary>
            public static int DeserializeSelectBattleType(string code)
            {
                return DeserializeSelectBattleType((IDictionary) Json.Deserialize(code));
            }

            /// <summary>
            /// The battle type comes back as long from MiniJSON and is narrowed to int.
            /// </summary>
            public static int DeserializeSelectBattleType(IDictionary source)
            {
                return (int) (long) source[BattleType];
            }

            /// <summary>
            /// Parses the JSON text and reads only the clear time from the root object.
            /// </summary>
            public static float DeserializeSelectBattleTime(string code)
            {
                return DeserializeSelectBattleTime((IDictionary) Json.Deserialize(code));
            }

            /// <summary>
            /// The clear time was stored as text and is parsed to float.
            /// </summary>
            public static float DeserializeSelectBattleTime(IDictionary source)
            {
                return float.Parse((string) source[BattleTime]);
            }

            /// <summary>
            /// Reads the main, support and summon lists from the same party table.
            /// </summary>
            public static ResumeData.Party DeserializeParty(string baseKey, IDictionary source)
            {
                return new ResumeData.Party(
                    DeserializeParty(baseKey, false, source),
                    DeserializeParty(baseKey, true, source),
                    DeserializeSummonParty(baseKey, source));
            }

            /// <summary>
            /// Main slots are mainUnit + index from 0, and support slots are supportUnit +
            /// (PartyFrontNumMax + index), the numbering SerializeSupportCharacter used. Each
            /// slot's table is read with its own slot key as the suffix.
            /// </summary>
            public static List<Next.Resume.ResumeData.Character> DeserializeParty(string baseKey, bool isSupport, IDictionary source)
            {
                List<ResumeData.Character> list = new List<ResumeData.Character>();
                int count = 0;
                if (isSupport == false)
                {
                    count = (int) (long) source[ResumeData.Player.KeyName.MainCount];
                }
                else
                {
                    count = (int) (long) source[ResumeData.Player.KeyName.SupportCount];
                }
                for (int i = 0; i < count; i++)
                {
                    if (isSupport == false)
                    {
                        // The slot key serves both as the lookup key and as the suffix inside the
                        // slot's table, just as the writer used it.
                        string key = Next.Resume.ResumeData.Party.ColumnName.mainUnit + i;
                        list.Add(ArenaBattleHistoryParser.Character.DeserializeCharacter(key, (IDictionary) source[key]));
                    }
                    else
                    {
                        // The support offset is added as numbers before it is appended, matching
                        // the writer.
                        string key = Resume.ResumeData.Party.ColumnName.supportUnit + (Constant.PartyFrontNumMax + i);
                        list.Add(ArenaBattleHistoryParser.Character.DeserializeCharacter(key, (IDictionary) source[key]));
                    }
                }
                return list;
            }

            /// <summary>
            /// Summons are optional. Without a SummonCount key the list is empty, which is the case
            /// for the player side and for an enemy side written with no created enemies.
            /// </summary>
            public static List<ResumeData.Character> DeserializeSummonParty(string baseKey, IDictionary source)
            {
                List<ResumeData.Character> list = new List<ResumeData.Character>();
                // Checking for the key avoids unboxing a null entry, which would throw.
                if (source.Contains(ResumeData.Player.KeyName.SummonCount) == false)
                {
                    return list;
                }

                int count = (int) (long) source[ResumeData.Player.KeyName.SummonCount];
                for (int i = 0; i < count; i++)
                {
                    string key = Resume.ResumeData.Party.ColumnName.summonUnit + i;
                    list.Add(ArenaBattleHistoryParser.Character.DeserializeCharacter(key, (IDictionary) source[key]));
                }
                return list;
            }

            /// <summary>
            /// Reads keys with no suffix, so it matches SerializeCharacterInfo only when that was
            /// called with an empty baseKey, as it is from Common.Serialize; a null table gives
            /// null.
            /// </summary>
            public static ResumeData.CharacterModel DeserializePlayerModel(string baseKey, IDictionary source)
            {
                if (source == null) return null;

                Constant.BaseModelType baseType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.BaseType];
                Constant.WeaponType weaponType = (Constant.WeaponType) (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponType];
                Constant.Character.BodySize bodySize = (Constant.Character.BodySize) (int) (long) source[ResumeData.CharacterModel.KeyName.BodySize];
                Constant.Character.BustSize bustSize = (Constant.Character.BustSize) (int) (long) source[ResumeData.CharacterModel.KeyName.BustSize];
                Color hairColor = ArenaBattleHistoryParser.ToColor((string) source[ResumeData.CharacterModel.KeyName.HairColor]);
                Color skinColor = ArenaBattleHistoryParser.ToColor((string) source[ResumeData.CharacterModel.KeyName.SkinColor]);
                Color eyeColor = ArenaBattleHistoryParser.ToColor((string) source[ResumeData.CharacterModel.KeyName.EyeColor]);
                Color patternColor = ArenaBattleHistoryParser.ToColor((string) source[ResumeData.CharacterModel.KeyName.PatternColor]);
                int hairModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.HairModelID];
                int hairMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.HairMaterialID];
                int faceModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.FaceModelID];
                int faceMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.FaceMaterialID];
                int patternTextureID = (int) (long) source[ResumeData.CharacterModel.KeyName.PatternTextureID];
                int weaponModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponModelID];
                int weaponMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponMaterialID];
                int weaponSecondModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponSecondModelID];
                int weaponSecondMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.WeaponSecondMaterialID];
                int topArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.TopArmorModelID];
                int topArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.TopArmorMaterialID];
                int bottomArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.BottomArmorModelID];
                int bottomArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.BottomArmorMaterialID];
                int backArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorModelID];
                int backArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorMaterialID];
                Constant.BaseModelType backArmorEquipType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorEquipType];
                int backArmorLocatePoint = (int) (long) source[ResumeData.CharacterModel.KeyName.BackArmorLocatePoint];
                int headArmorModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorModelID];
                int headArmorMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorMaterialID];
                Constant.BaseModelType headArmorEquipType = (Constant.BaseModelType) (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorEquipType];
                int headArmorLocatePoint = (int) (long) source[ResumeData.CharacterModel.KeyName.HeadArmorLocatePoint];
                int poolingCharacterID = (int) (long) source[ResumeData.CharacterModel.KeyName.PoolingCharacterID];
                bool isPooling = (bool) source[ResumeData.CharacterModel.KeyName.IsPooling];
                int combinedModelID = (int) (long) source[ResumeData.CharacterModel.KeyName.CombinedModelID];
                int combinedMaterialID = (int) (long) source[ResumeData.CharacterModel.KeyName.CombinedMaterialID];
                Constant.Character.EquipmentHideFlags hideFlags = (Constant.Character.EquipmentHideFlags) (int) (long) source[ResumeData.CharacterModel.KeyName.HideFlags];
                ResumeData.CharacterModel dst = new ResumeData.CharacterModel(baseType, weaponType, bodySize, bustSize, hairColor, skinColor, eyeColor, patternColor, hairModelID, hairMaterialID, faceModelID, faceMaterialID,
                    patternTextureID, weaponModelID, weaponMaterialID, weaponSecondModelID, weaponSecondMaterialID, topArmorModelID, topArmorMaterialID, bottomArmorModelID, bottomArmorMaterialID,
                    backArmorModelID, backArmorMaterialID, backArmorEquipType, backArmorLocatePoint, headArmorModelID, headArmorMaterialID, headArmorEquipType, headArmorLocatePoint, poolingCharacterID,
                    isPooling, combinedModelID, combinedMaterialID, hideFlags);
                return dst;
            }

            /// <summary>
            /// All twelve fields are strings, because SerializeAction wrote each one with ToString.
            /// </summary>
            public static ResumeData.Action DeserializeAction(string baseKey, IDictionary source)
            {
                ResumeData.Action dst = new ResumeData.Action(
                    (string) source[ResumeData.Action.KeyName.functionName + baseKey],
                    (string) source[ResumeData.Action.KeyName.index + baseKey],
                    (string) source[ResumeData.Action.KeyName.amount + baseKey],
                    (string) source[ResumeData.Action.KeyName.targetIndex + baseKey],
                    (string) source[ResumeData.Action.KeyName.enchantType + baseKey],
                    (string) source[ResumeData.Action.KeyName.valueType + baseKey],
                    (string) source[ResumeData.Action.KeyName.rangeType + baseKey],
                    (string) source[ResumeData.Action.KeyName.finishType + baseKey],
                    (string) source[ResumeData.Action.KeyName.setType + baseKey],
                    (string) source[ResumeData.Action.KeyName.motionType + baseKey],
                    (string) source[ResumeData.Action.KeyName.time + baseKey],
                    (string) source[ResumeData.Action.KeyName.timing + baseKey]);

                return dst;
            }

            /// <summary>
            /// Each action has its own table, so every element is read with the same baseKey.
            /// </summary>
            public static List<ResumeData.Action> DeserializeAction(string baseKey, IList source)
            {
                List<ResumeData.Action> list = new List<ResumeData.Action>();

                // Each array element must be a table; MiniJSON returns JSON objects as
                // dictionaries, which satisfies the IDictionary loop variable.
                foreach (IDictionary src in source)
                {
                    list.Add(DeserializeAction(baseKey, src));
                }

                return list;
            }

            /// <summary>
            /// Reads the party, actions and model from subtables under PlayerInformation keys plus
            /// baseKey; the user data fills the win, loss, name and id fields.
            /// </summary>
            public static ResumeData.PlayerInformation DeserializePlayer(string baseKey, IDictionary source)
            {
                ResumeData.PlayerInformation dst = new ResumeData.PlayerInformation();
                // The party table holds the main, support and optional summon slots that
                // DeserializeParty walks.
                dst.party = DeserializeParty(baseKey, (IDictionary) source[ResumeData.PlayerInformation.KeyName.Party + baseKey]);
                dst.action = DeserializeAction(baseKey, (IList) source[ResumeData.PlayerInformation.KeyName.Action + baseKey]);
                dst.playerModel = DeserializePlayerModel(baseKey, (IDictionary) source[ResumeData.PlayerInformation.KeyName.PlayerModel + baseKey]);

                // DerializeUserData returns an object in every case, with default fields when the
                // user-data table has no UserId.
                ArenaBattleHistoryParser.Player.UserData playerDst = ArenaBattleHistoryParser.Player.DerializeUserData(baseKey, (IDictionary) source[ResumeData.PlayerInformation.KeyName.UserData + baseKey]);
                if (playerDst != null)
                {
                    dst.winCount = playerDst.WinCount;
                    dst.loseCount = playerDst.LoseCount;
                    dst.userName = playerDst.Name;
                    dst.userId = playerDst.UserId;
                    dst.friendId = playerDst.FriendId;
                }

                // The player index is resolved only in History arena mode.
                // DeserializePlayerCharacter can also load a standalone player character into
                // ArenaBattleParty when the party table holds one.
                if (ArenaUtils.GetSelectArenaType() == Constant.Arena.ArenaType.History)
                {
                    dst.playerIndex = ArenaBattleHistoryParser.Character.DeserializePlayerCharacter((IDictionary) source[ResumeData.PlayerInformation.KeyName.Party + baseKey]);
                }
                return dst;
            }

            /// <summary>
            /// Makes one table per action in list order; JSON keeps arrays in order, so
            /// DeserializeAction returns them in the same order.
            /// </summary>
            public static Hashtable[] SerializeAction(string baseKey, List<ResumeData.Action> action)
            {
                Hashtable[] dst = new Hashtable[action.Count];
                for (int i = 0; i < dst.Length; i++)
                {
                    dst[i] = SerializeAction(baseKey, action[i]);
                }
                return dst;
            }

            /// <summary>
            /// Stores each of the twelve fields as text through ToString, the form
            /// DeserializeAction reads back.
            /// </summary>
            public static Hashtable SerializeAction(string baseKey, ResumeData.Action action)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.Action.KeyName.functionName + baseKey, action.functionName.ToString());
                dst.Add(ResumeData.Action.KeyName.index + baseKey, action.index.ToString());
                dst.Add(ResumeData.Action.KeyName.amount + baseKey, action.amount.ToString());
                dst.Add(ResumeData.Action.KeyName.targetIndex + baseKey, action.targetIndex.ToString());
                dst.Add(ResumeData.Action.KeyName.enchantType + baseKey, action.enchantType.ToString());
                dst.Add(ResumeData.Action.KeyName.valueType + baseKey, action.valueType.ToString());
                dst.Add(ResumeData.Action.KeyName.rangeType + baseKey, action.rangeType.ToString());
                dst.Add(ResumeData.Action.KeyName.finishType + baseKey, action.finishType.ToString());
                dst.Add(ResumeData.Action.KeyName.setType + baseKey, action.setType.ToString());
                dst.Add(ResumeData.Action.KeyName.motionType + baseKey, action.motionType.ToString());
                dst.Add(ResumeData.Action.KeyName.time + baseKey, action.time.ToString());
                dst.Add(ResumeData.Action.KeyName.timing + baseKey, action.timing.ToString());
                return dst;
            }

            /// <summary>
            /// Builds the player side: the caller's party table, the model, the action list, and
            /// user data taken from UniqueComponent&lt;gv&gt;.Instance.UserData.
            /// </summary>
            public static Hashtable SerializePlayer(string baseKey, Hashtable party, Information playerModel, List<ResumeData.Action> action)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.PlayerInformation.KeyName.Party + baseKey, party);
                dst.Add(ResumeData.PlayerInformation.KeyName.PlayerModel + baseKey, ArenaBattleHistoryParser.CharacterModel.SerializeCharacterInfo(baseKey, playerModel));
                dst.Add(ResumeData.PlayerInformation.KeyName.Action + baseKey, SerializeAction(baseKey, action));
                // A null UserData gives an empty table, which the reader turns into default
                // fields.
                dst.Add(ResumeData.PlayerInformation.KeyName.UserData + baseKey, ArenaBattleHistoryParser.Player.SerializeUserData(baseKey, UniqueComponent<gv>.Instance.UserData));

                return dst;
            }

            /// <summary>
            /// Builds the rival side with the same layout as SerializePlayer, but takes user data
            /// from UniqueComponent&lt;gv&gt;.Instance.SelectRival.
            /// </summary>
            public static Hashtable SerializeRival(string baseKey, Hashtable party, Information playerModel, List<ResumeData.Action> action)
            {
                Hashtable dst = new Hashtable();
                dst.Add(ResumeData.PlayerInformation.KeyName.Party + baseKey, party);
                dst.Add(ResumeData.PlayerInformation.KeyName.PlayerModel + baseKey, ArenaBattleHistoryParser.CharacterModel.SerializeCharacterInfo(baseKey, playerModel));
                dst.Add(ResumeData.PlayerInformation.KeyName.Action + baseKey, SerializeAction(baseKey, action));
                // A null SelectRival gives an empty table, which the reader turns into default
                // fields.
                dst.Add(ResumeData.PlayerInformation.KeyName.UserData + baseKey, ArenaBattleHistoryParser.Player.SerializeRivalUserData(baseKey, UniqueComponent<gv>.Instance.SelectRival));

                return dst;
            }
        }
    }
}
