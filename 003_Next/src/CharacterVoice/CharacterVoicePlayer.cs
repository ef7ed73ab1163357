/*
 * Picks and plays a character's battle voice line. A timing and a voice set ID come in; an offset
 * label is added to the set ID, and the resulting IDs are kept only if their sound file is loaded
 * or are replaced by the player unit's voice. One candidate is chosen at random and handed to
 * Sound as a 2D or 3D cue. Static dictionaries record the control IDs of skill-activation and
 * skill-cut-in voices for each character, so later calls can hold back or query those voices. Call
 * Initialize before a battle so entries from an earlier battle are cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using Model.Master;

namespace Next.CharacterVoice
{
    /// <summary>
    /// キャラクター音声を再生する実装のクラスです。
    /// </summary>
    public static class CharacterVoicePlayer
    {
        /// <summary>
        /// One playable candidate: the full voice ID and whether it plays positioned on the
        /// character or unpositioned.
        /// </summary>
        private class VoiceSetting
        {
            /// <summary>
            /// Full voice ID, which is the voice set ID plus a VoiceLabel offset, e.g. 100010000 +
            /// 1 = 100010001.
            /// </summary>
            public long m_ID;
            /// <summary>
            /// When true, PlayVoice plays the candidate with BehaviorSwitch.Local and 3D enabled;
            /// when false, with World and 3D disabled.
            /// </summary>
            public bool m_Is3D;
        }
        /// <summary>
        /// Offsets added to a voice set ID, not standalone IDs. Several members share a value, for
        /// example Continue and Yell are both 66, WaveStartQuestNormal and WaveStartArenaPlayer are
        /// both 61, and the lucky-animal and enemy groups reuse 1 to 3. A label therefore only
        /// picks a number, and the member name does not make it unique.
        /// </summary>
        private enum VoiceLabel
        {
            AttackNormal1    = 1,
            AttackNormal2    = 2,
            SkillPhisical1   = 3,
            SkillPhisical2   = 4,
            RengekiFinishStart = 5,
            RengekiFinishBurst = 6,
            SkillMagic1     = 7,
            SkillMagic2     = 8,
            SkillHealSelf   = 9,
            SkillHealAll    = 10,
            SkillBuff1      = 11,
            SkillBuff2      = 12,
            SkillOk1        = 13,
            SkillOk2        = 14,
            SkillCutIn1     = 15,
            SkillCutIn2     = 16,
            RengekiSkill1    = 17,
            RengekiSkill2    = 18,
            DamageSmall1    = 19,
            DamageSmall2    = 20,
            DamageMiddle1   = 21,
            DamageMiddle2   = 22,
            DamageLarge1    = 23,
            DamageLarge2    = 24,
            Freeze          = 28,
            Down            = 29,
            GODStart        = 31,
            GODBurst        = 32,
            WinNormal        = 33,
            WinSpecial       = 34,
            LoseQuest1       = 35,
            LoseQuest2       = 36,
            AssistIn1        = 37,
            AssistIn2        = 38,
            AssistOut        = 40,

            /// <summary>
            /// Offsets 61 to 67 overlap the player-character group below. For example, 62 is both
            /// WaveStartQuestBoss and LoseArenaPlayer.
            /// </summary>
            WaveStartQuestNormal = 61,
            WaveStartQuestBoss   = 62,
            WaveStartArena       = 63,
            LoseArena            = 64,
            Continue             = 66,
            Retire               = 67,
            //プレイヤーキャラバージョン
            WaveStartQuestNormalPlayer = 59,
            WaveStartQuestBossPlayer   = 60,
            WaveStartArenaPlayer       = 61,
            LoseArenaPlayer            = 62,
            ContinuePlayer             = 64,
            RetirePlayer               = 65,

            Yell               = 66,

            /// <summary>
            /// Offsets used for voice set 100670000, which is handled separately in the attack and
            /// damage cases.
            /// </summary>
            AttackLuckyAnimal  = 1,
            DamageLuckyAnimal  = 2,

            /// <summary>
            /// Offsets used when IsEnemyVoice is true, meaning the set ID divided by 100000000
            /// gives 4.
            /// </summary>
            AttackEnemy      = 1,
            SkillEnemy       = 2,
            DamageEnemy      = 3,

            /// <summary>
            /// Extra damage offsets used only for enemy voice set 400090000.
            /// </summary>
            AttackEnemyChim  = 1,
            DamageEnemyChim1 = 2,
            DamageEnemyChim2 = 3,
        }

        /// <summary>
        /// 音声の方向指定者
        /// </summary>
        public static CharacterCtrl  DirectionPlayer { get; set; }

        /// <summary>
        /// 再生中のスキル発動音声リスト
        /// </summary>
        static Dictionary<CharacterCtrl, int> SkillOKVoice = new Dictionary<CharacterCtrl, int>();
        /// <summary>
        /// 再生中のスキルカットイン音声リスト
        /// </summary>
        static Dictionary<CharacterCtrl, int> SkillCutinVoice = new Dictionary<CharacterCtrl, int>();

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Initialize()
        {
            // Both dictionaries are static and keyed by CharacterCtrl, so without this reset they
            // would keep characters and control IDs from a previous battle for the life of the
            // application.
            SkillOKVoice.Clear();
            SkillCutinVoice.Clear();
        }

        //-----------------------------------
        static List<VoiceSetting> GetVoiceList(Constant.CharacterVoice.Timing playTiming, long voiceSetId)
        {
            // Builds every candidate for one timing. Some cases add a fixed ID without checking
            // whether it is loaded. Two-variant cases keep only the loaded IDs, so they can yield
            // none. An empty result makes PlayVoice return 0 without playing anything.
            List<VoiceSetting> voiceList = new List<VoiceSetting>();
            // Receives the loaded subset from the array overload of GetValidVoiceId in the
            // two-variant cases.
            List<long> list = new List<long>();
            switch (playTiming)
            {
                // Battle start voices go through the single-label GetValidVoiceId, so a missing
                // file falls back to the player unit's voice set.
                case Constant.CharacterVoice.Timing.BattleBattleStart:
                    if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena)
                    {
                        // For the two set IDs checked by IsMainPlayerVoice, the label is
                        // WaveStartQuestNormal, whose value 61 equals WaveStartArenaPlayer.
                        if (IsMainPlayerVoice(voiceSetId))
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestNormal), m_Is3D = false });
                        }
                        else
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartArena), m_Is3D = false });
                        }
                    }
                    else
                    {
                        //ボスがいるかどうかで音声を変える
                        List<CharacterCtrl> bossList = BattleParty.Instance.GetEnemiesWithoutNull().FindAll(
                            delegate(CharacterCtrl e) { return e.EnemyProperty.IsBoss; });
                        // FindAll returns an empty list rather than null when no enemy is a boss,
                        // so Count decides the result.
                        bool hasBoss = bossList != null && bossList.Count > 0;
                        if (IsMainPlayerVoice(voiceSetId))
                        {
                            if (hasBoss)
                            {
                                voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestBossPlayer), m_Is3D = false });
                            }
                            else
                            {
                                voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestNormalPlayer), m_Is3D = false });
                            }
                        }
                        else if (hasBoss)
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestBoss), m_Is3D = false });
                        }
                        else
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestNormal), m_Is3D = false });
                        }
                    }
                    break;
                // No candidates are produced here. Win voices are taken from the database list
                // inside PlayVoice and never reach this method.
                case Constant.CharacterVoice.Timing.BattleBattleWin:
                    break;
                case Constant.CharacterVoice.Timing.BattleBattleLose:
                    // For a main player set, WaveStartQuestBoss resolves to offset 62, the same
                    // value as LoseArenaPlayer. Other sets use LoseArena (64).
                    if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena)
                    {
                        if (IsMainPlayerVoice(voiceSetId))
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.WaveStartQuestBoss), m_Is3D = false });
                        }
                        else
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.LoseArena), m_Is3D = false });
                        }
                    }
                    else
                    {
                        // Outside arena, both lose variants are added unconditionally. Each passes
                        // through the single-label fallback, so an unloaded one is replaced by the
                        // player unit's ID with the same label.
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.LoseQuest1), m_Is3D = false });
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.LoseQuest2), m_Is3D = false });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleContinue:
                    // For a main player set, LoseArena resolves to offset 64, the same value as
                    // ContinuePlayer. Other sets use Continue (66).
                    if (IsMainPlayerVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.LoseArena), m_Is3D = false });
                    }
                    else
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.Continue), m_Is3D = false });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleRetire:
                    if (IsMainPlayerVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.RetirePlayer), m_Is3D = false });
                    }
                    else
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = GetValidVoiceId(voiceSetId, VoiceLabel.Retire), m_Is3D = false });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleAttack:
                    // Enemy voices skip the loaded-file check. Both branches below add 1, e.g.
                    // 400090000 gives 400090001.
                    if (IsEnemyVoice(voiceSetId))
                    {
                        //敵ごとに攻撃音が違う
                        if (voiceSetId == 400090000)
                        {
                            //クロノ・ヘイズは1回目の攻撃がセリフ付きになったんでもう一つ
                            voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + 1, m_Is3D = true });
                        }
                        else
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.AttackEnemy, m_Is3D = true });
                        }
                    }
                    else if (voiceSetId == 100670000)
                    {
                        //幸せな子の声は他キャラと違う
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + 1, m_Is3D = true });
                    }
                    else
                    {
                        // Example for set 100010000: candidates 100010001 and 100010002. Only
                        // those with a loaded voice file survive, so if neither is loaded the list
                        // stays empty.
                        list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.AttackNormal1, voiceSetId + (int)VoiceLabel.AttackNormal2 });
                        foreach (var id in list)
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                        }
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleDamage:
                    // Enemy set 400090000 gets two candidates, +2 and +3. Other enemies get +3,
                    // and set 100670000 gets +2, all without a loaded-file check.
                    if (IsEnemyVoice(voiceSetId))
                    {
                        if (voiceSetId == 400090000)
                        {
                            //クロノ・ヘイズは2回目の攻撃がセリフ付きになったんでもう一つ
                            voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.DamageEnemyChim1, m_Is3D = true });
                            voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.DamageEnemyChim2, m_Is3D = true });
                        }
                        else
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.DamageEnemy, m_Is3D = true });
                        }
                    }
                    else if (voiceSetId == 100670000)
                    {
                        //幸せな子の声は他キャラと違う
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.DamageLuckyAnimal, m_Is3D = true });
                    }
                    else
                    {
                        list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.DamageSmall1, voiceSetId + (int)VoiceLabel.DamageSmall2 });
                        foreach (var id in list)
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                        }
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleDamageMiddle:
                    // Middle and large damage have no enemy branch, so an enemy set is offset by
                    // 21 to 24 and filtered like any other.
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.DamageMiddle1, voiceSetId + (int)VoiceLabel.DamageMiddle2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleDamageLarge:
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.DamageLarge1, voiceSetId + (int)VoiceLabel.DamageLarge2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleDown:
                    // Single-ID cases such as Down and Freeze are added even if the file is not
                    // loaded.
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.Down, m_Is3D = true });
                    break;
                case Constant.CharacterVoice.Timing.BattleFreeze:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.Freeze, m_Is3D = true });
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillOk:
                    // Skill-activation and cut-in voices are unpositioned (m_Is3D false).
                    // PlayVoice(ctrl) records their control IDs in the static dictionaries.
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.SkillOk1, voiceSetId + (int)VoiceLabel.SkillOk2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = false });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillCutin:
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.SkillCutIn1, voiceSetId + (int)VoiceLabel.SkillCutIn2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = false });
                    }
                    break;
                // Counter skills share the regular skill voices. Enemies get the single SkillEnemy
                // offset (2).
                case Constant.CharacterVoice.Timing.BattleSkill:
                case Constant.CharacterVoice.Timing.BattleSkillCounter:
                    if (IsEnemyVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillEnemy, m_Is3D = true });
                    }
                    else
                    {
                        list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.SkillPhisical1, voiceSetId + (int)VoiceLabel.SkillPhisical2 });
                        foreach (var id in list)
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                        }
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillMagic:
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.SkillMagic1, voiceSetId + (int)VoiceLabel.SkillMagic2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillHealSelf:
                    // The heal and buff cases also map every enemy to SkillEnemy, so an enemy has
                    // one skill voice for all of these timings.
                    if (IsEnemyVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillEnemy, m_Is3D = true });
                    }
                    else
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillHealSelf, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillHealAll:
                    if (IsEnemyVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillEnemy, m_Is3D = true });
                    }
                    else
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillHealAll, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleSkillBuff:
                    if (IsEnemyVoice(voiceSetId))
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.SkillEnemy, m_Is3D = true });
                    }
                    else
                    {
                        list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.SkillBuff1, voiceSetId + (int)VoiceLabel.SkillBuff2 });
                        foreach (var id in list)
                        {
                            voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                        }
                    }
                    break;
                //スキル連撃
                case Constant.CharacterVoice.Timing.BattleRengeki:
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.RengekiSkill1, voiceSetId + (int)VoiceLabel.RengekiSkill2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleGODStart:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.GODStart, m_Is3D = false });
                    break;
                case Constant.CharacterVoice.Timing.BattleGODExecute:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.GODBurst, m_Is3D = false });
                    break;
                case Constant.CharacterVoice.Timing.BattleRengekiFinishStart:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.RengekiFinishStart, m_Is3D = false });
                    break;
                case Constant.CharacterVoice.Timing.BattleRengekiFinishAttack:
                    // The finish attack reuses the normal attack offsets but plays them
                    // unpositioned, unlike the 3D BattleAttack case.
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.AttackNormal1, voiceSetId + (int)VoiceLabel.AttackNormal2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = false });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleRengekiFinishExecute:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.RengekiFinishBurst, m_Is3D = false });
                    break;
                // Yell adds 66, the same offset as Continue.
                case Constant.CharacterVoice.Timing.BattleReceiveYell:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.Yell, m_Is3D = false });
                    break;
                case Constant.CharacterVoice.Timing.BattleAssistEntry:
                    list = GetValidVoiceId(new long[] { voiceSetId + (int)VoiceLabel.AssistIn1, voiceSetId + (int)VoiceLabel.AssistIn2 });
                    foreach (var id in list)
                    {
                        voiceList.Add(new VoiceSetting() { m_ID = id, m_Is3D = true });
                    }
                    break;
                case Constant.CharacterVoice.Timing.BattleAssistLeave:
                    voiceList.Add(new VoiceSetting() { m_ID = voiceSetId + (int)VoiceLabel.AssistOut, m_Is3D = true });
                    break;
                // Unhandled timings return an empty list, which PlayVoice turns into a return
                // value of 0.
                default:
                    break;
            }
            return voiceList;
        }
        /// <summary>
        /// Exact match against two voice set IDs. Those sets take the *Player or equivalent-value
        /// labels in the cases above.
        /// </summary>
        static bool IsMainPlayerVoice(long voiceSetId)
        {
            return (voiceSetId == 100010000 || voiceSetId == 100020000);
        }
        /// <summary>
        /// Integer division on the hundred-million digit: 400090000 / 100000000 = 4 gives true,
        /// while 100670000 gives 1 and false.
        /// </summary>
        static bool IsEnemyVoice(long voiceSetId)
        {
            return (voiceSetId / 100000000 == 4);
        }


        /// <summary>
        /// Filters candidate IDs down to those whose sound file is loaded, keeping their order. It
        /// does not substitute a fallback, unlike the two-argument overload.
        /// </summary>
        static List<long> GetValidVoiceId(long[] voiceIdList)
        {
            List<long> list = new List<long>();
            foreach (long id in voiceIdList)
            {
                if (IsLoadedVoice(id))
                {
                    list.Add(id);
                }
            }
            return list;
        }
        static bool IsLoadedVoice(long voiceId)
        {
            // The ID is zero-padded to 11 digits, e.g. 100010001 becomes "voice_00100010001".
            return Sound.IsLoadedFile("voice_" + voiceId.ToString("D11"));
        }

        /// <summary>
        /// タイミング別に音声ID上書き
        /// もしランタイムにロード出来なかったら
        /// 共通の音声に置き換える
        /// </summary>
        /// <param name="voiceSetId"></param>
        /// <param name="voiceLabel"></param>
        /// <returns></returns>
        static long GetValidVoiceId(long voiceSetId, VoiceLabel voiceLabel)
        {
            //音声ID計算
            long id = voiceSetId + (int)voiceLabel;
            // On a miss, the label may be remapped, and the ID is always rebuilt from the player
            // unit's voice set. The rebuilt ID is returned without checking whether it is loaded.
            if (IsLoadedVoice(id) == false)
            {
                //無ければ共通に
                switch (voiceLabel)
                {
                    // WaveStartQuestNormal (61) becomes WaveStartQuestNormalPlayer (59), and
                    // WaveStartQuestBoss (62) becomes 60.
                    case VoiceLabel.WaveStartQuestNormal:
                        voiceLabel = VoiceLabel.WaveStartQuestNormalPlayer;
                        break;
                    case VoiceLabel.WaveStartQuestBoss:
                        voiceLabel = VoiceLabel.WaveStartQuestBossPlayer;
                        break;
                    // WaveStartArena (63) becomes offset 61, which equals WaveStartArenaPlayer.
                    // Likewise LoseArena below becomes 62, which equals LoseArenaPlayer.
                    case VoiceLabel.WaveStartArena:
                        //疑似的にクエ　通常メインキャラ音声再生
                        voiceLabel = VoiceLabel.WaveStartQuestNormal;
                        break;
                    case VoiceLabel.LoseArena:
                        //疑似的にクエ　ボスメインキャラ音声再生
                        voiceLabel = VoiceLabel.WaveStartQuestBoss;
                        break;
                    // Continue (66) becomes LoseArena (64), which equals ContinuePlayer. Retire
                    // (67) becomes RetirePlayer (65).
                    case VoiceLabel.Continue:
                        voiceLabel = VoiceLabel.LoseArena;
                        break;
                    case VoiceLabel.Retire:
                        voiceLabel = VoiceLabel.RetirePlayer;
                        break;
                    // Labels not listed, such as LoseQuest1, keep their offset and only switch to
                    // the player unit's voice set.
                    default:
                        break;
                }
                //共通voiceは必要なラベルを指定してあるので何もやらなくてよい
                id = BattleParty.Instance.PlayerUnit.Status.VoiceSetId + (int)voiceLabel;
            }
            // Example: arena start for set 200010000 with no loaded file, and a player set of
            // 100010000, gives 100010000 + 61 = 100010061.
            return id;
        }

        /// <summary>
        /// スキルOK音声が再生中かどうか
        /// /SE38対応
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static bool IsPlayableSkillOKVoice(CharacterCtrl ctrl)
        {
            // Starts as true, so an empty dictionary, or one holding only ctrl itself, allows
            // playback. Any other character whose recorded skill-activation voice is still playing
            // makes it false.
            bool ret = true;
            foreach( var key in SkillOKVoice )
            {
                if(key.Key != ctrl && Sound.IsPlaying(key.Value) == true )
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// スキルカットイン音声が再生中かどうか
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static bool IsPlayingSkillCutinVoice(CharacterCtrl ctrl)
        {
            // False when ctrl never played a cut-in voice since Initialize, or when that voice has
            // finished.
            return (SkillCutinVoice.ContainsKey(ctrl) && Sound.IsPlaying(SkillCutinVoice[ctrl]));
        }


        /// <summary>
        /// キャラボイス再生（バトル用）
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="playTiming"></param>
        public static int PlayVoice(CharacterCtrl ctrl, Constant.CharacterVoice.Timing playTiming)
        {
            // While DirectionPlayer is set to another character, only damage, win and lose voices
            // pass, and every other timing is dropped.
            if (DirectionPlayer != null && DirectionPlayer != ctrl &&
                playTiming != Constant.CharacterVoice.Timing.BattleDamage &&
                playTiming != Constant.CharacterVoice.Timing.BattleDamageMiddle &&
                playTiming != Constant.CharacterVoice.Timing.BattleDamageLarge &&
                playTiming != Constant.CharacterVoice.Timing.BattleBattleWin &&
                playTiming != Constant.CharacterVoice.Timing.BattleBattleLose
				)
            {
                return BRASALIO.Sound.Constant.InvalidControlID;
            }
			
			//スキルOKボイスチェック 
			if( SkillOKVoice.ContainsKey(ctrl) && Sound.IsPlaying(SkillOKVoice[ctrl]) )
			{
				// Only ctrl's own skill-activation voice is checked here. Attack and damage voices
				// are dropped while it plays, but BattleDamageMiddle and BattleDamageLarge still
				// pass.
				if(playTiming == Constant.CharacterVoice.Timing.BattleAttack ||
				   playTiming == Constant.CharacterVoice.Timing.BattleDamage)
				{
					//攻撃と被弾の音声はスキルOK再生中は再生しない
					return BRASALIO.Sound.Constant.InvalidControlID;
				}
			}

            // Resolves the set ID and database list from the character's status and plays the
            // voice on its model object. The result may be 0 when no candidate exists.
            int controlId = PlayVoice(ctrl.Status.CharacterVoiceList
                , ctrl.Status.VoiceSetId    //キャラごとのボイスセットID
                , ctrl.Model                //おおもとの再生オブジェ
                , playTiming);
			
			// The control ID is stored even when it is 0, replacing the previous entry for the
			// character. IsPlayableSkillOKVoice and the check above read these entries through
			// Sound.IsPlaying.
			if( playTiming == Constant.CharacterVoice.Timing.BattleSkillOk )
			{
				//スキル発動セリフ管理
				if(SkillOKVoice.ContainsKey(ctrl))
				{
					SkillOKVoice[ctrl] = controlId;
				}
				else
				{
					SkillOKVoice.Add(ctrl, controlId);
				}
			}
			// Same bookkeeping for cut-in voices, which IsPlayingSkillCutinVoice reads.
			if( playTiming == Constant.CharacterVoice.Timing.BattleSkillCutin )
			{
				//スキルカットインセリフ管理
				if(SkillCutinVoice.ContainsKey(ctrl))
				{
					SkillCutinVoice[ctrl] = controlId;
				}
				else
				{
					SkillCutinVoice.Add(ctrl, controlId);
				}
			}
			
			// Either the ID from Sound.PlayVoice, 0 when nothing was selected, or InvalidControlID
			// when the voice was blocked above.
			return controlId;
        }



        /// <summary>
        /// キャラボイス再生
        /// </summary>
        /// <param name="VoiceList"></param>
        /// <param name="VoiceSetId"></param>
        /// <param name="SoundPlayObject"></param>
        /// <param name="playTiming"></param>
        public static int PlayVoice(List<ParsedCharacterVoice> VoiceList
                                  , long VoiceSetId
                                  , GameObject SoundPlayObject
                                  , Constant.CharacterVoice.Timing playTiming)
        {
            string VoiceId = string.Empty;
            // attachType stays at the enum's zero value on every path. Only targetType and
            // is3DSetting vary.
            BRASALIO.Sound.Constant.BehaviorSwitch attachType = 0;
            BRASALIO.Sound.Constant.BehaviorSwitch targetType = 0;
            bool is3DSetting = true;

            //勝利ボイスはデータベースの設定から取得
            if (playTiming == Constant.CharacterVoice.Timing.BattleBattleWin)
            {
                // Win voices come from the ParsedCharacterVoice entries whose Timing matches. No
                // match returns 0 and plays nothing.
                if (VoiceList.Count == 0) return 0;

                List<ParsedCharacterVoice> winVoiceList = VoiceList.FindAll(
                   delegate(ParsedCharacterVoice m) { return m.Timing == (int)playTiming; });
                if (winVoiceList.Count == 0) return 0;
                
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so with
                // three entries the index is 0, 1 or 2.
                VoiceId = winVoiceList[UnityEngine.Random.Range(0, winVoiceList.Count)].VoiceId;
                targetType = BRASALIO.Sound.Constant.BehaviorSwitch.World;
                is3DSetting = false;
            }
            //それ以外は固定のはず
            else
            {
                List<VoiceSetting> cueNameList = GetVoiceList(playTiming, VoiceSetId);
                // An empty candidate list, for example when neither attack variant is loaded,
                // returns 0 before Sound is called.
                if (cueNameList.Count == 0) return 0;

                VoiceSetting setting = cueNameList[UnityEngine.Random.Range(0, cueNameList.Count)];
                // The numeric ID is converted to a decimal string without padding.
                // ConvertId2CueName receives it together with the timing.
                VoiceId = setting.m_ID.ToString();

                // Unpositioned candidates use World and positioned ones use Local. The 3D flag
                // follows the same setting.
                targetType = (!setting.m_Is3D) ? BRASALIO.Sound.Constant.BehaviorSwitch.World : BRASALIO.Sound.Constant.BehaviorSwitch.Local;
                is3DSetting = setting.m_Is3D;
            }
            
            // Returns Sound's control ID, which the battle overload may store for skill-activation
            // and cut-in voices.
            return Sound.PlayVoice(
                Constant.CharacterVoice.ConvertId2CueName(VoiceId, playTiming),
                SoundPlayObject, attachType, targetType, is3DSetting);
        }
    }
}
