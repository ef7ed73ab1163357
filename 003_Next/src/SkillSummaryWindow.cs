/*
 * Fills a skill summary panel for one character and then asks for that character's parsed skill
 * list. Setup writes the unit name with rarity and level, the skill cost, and the skill name and
 * summary. For the name and summary it takes the special skill's data when one exists and the
 * normal skill's data otherwise. It then passes this window as the listener to RequestHelper with
 * the character's form id. OnGetParsedCharacterSkillList receives the list, hands it to the skill
 * batch and to InitializeSpecialSkillPerid, and then relays out the table. ConvertFormatedDateTime
 * is a separate static helper that rewrites server date-time strings in slash form.
 */
using Network;
using System;
using UnityEngine;
using System.Collections.Generic;
using Model.Master;

namespace Next
{
    /// <summary>
    /// 隊長ユニット、および副官クエスト情報、スペシャルスキル情報の表示を行います.
    /// </summary>
    public partial class SkillSummaryWindow : MonoBehaviour, IGetParsedCharacterSkillListListener
    {
        [SerializeField] private UILabel RefUnitName;
        [SerializeField] private UILabel RefSkillName;
        [SerializeField] private UILabel RefCost;
        [SerializeField] private UILabel RefSummary;
        [SerializeField] private UISpecialSkillBatch RefSkillBatch;
        [SerializeField] private UIWidget RefSummaryMiddleSpace;

        [SerializeField] private UILabel RefSpecialSkillPeriod;
        [SerializeField] private UITable RefTable;

        /// <summary> ユニット名表示時のローカライズキー. </summary>
        private static readonly string keyFormatUnitName = "Label_Quest_ActiveAbility_LeaderName";
        /// <summary> ユニット名表示時のローカライズキー. </summary>
        private static readonly string keyFormatUnitLevel = "Label_MenuCommon_Lv";
        /// <summary> スキル名表示時のローカライズキー. </summary>
        private static readonly string keyFormatSkillName = "Label_MenuCommon_SkillName";
        /// <summary> スキルコスト表示時のローカライズキー. </summary>
        private static readonly string KeyFormatSkillCost = "Battle_Skill_Cost";
        /// <summary> スペシャルスキルが開放可能な有効期限の表示時のローカライズキー. </summary>
        private static readonly string keyFormatSpecialSkillPeriod = "Battle_Skill_Period";
        /// <summary> ステータスデータ. </summary>
        private CharacterStatus characterStatus;

        /// <summary>
        /// データをセットし、初期化を行います.
        /// </summary>
        public void Setup(CharacterStatus status, long rarity)
        {
            characterStatus = status;
            BattleDataSkill skillData = characterStatus.GetSkillData();
            // Returning here leaves every label as it was and sends no request, so
            // OnGetParsedCharacterSkillList is not triggered for this setup.
            if (skillData == null)
            {
                return;
            }

            // The rarity name and the character name fill the unit-name key, and the level key is
            // appended after a single space.
            this.RefUnitName.text =
                Localization.Format(keyFormatUnitName, new[] { MenuHelper.GetRarityName(rarity), characterStatus.Name })
                + " " + Localization.Format(keyFormatUnitLevel, characterStatus.Level.ToString());
            // The cost always comes from GetSkillData, even when the name and summary below come
            // from the special skill.
            this.RefCost.text = Localization.Format(KeyFormatSkillCost, skillData.Cost.ToString());

            // When a special skill is attached, its SpecialSkillData supplies the name, level and
            // summary instead of the normal skill's fields.
            if (characterStatus.NormalSkillData.SpecialSkill != null)
            {
                this.RefSkillName.text = 
                        Localization.Get("Battle_ArenaBattle_ActiveSkillTitle") + "：" +
                        Localization.Format(keyFormatSkillName, new[] { characterStatus.NormalSkillData.SpecialSkill.SpecialSkillData.Name, characterStatus.NormalSkillData.SpecialSkill.SpecialSkillData.Level.ToString() });
                this.RefSummary.text = characterStatus.NormalSkillData.SpecialSkill.SpecialSkillData.Summary;
            }
            else
            {
                this.RefSkillName.text =
                    Localization.Get("Battle_ArenaBattle_ActiveSkillTitle") + "：" +
                    Localization.Format(keyFormatSkillName, new[] { characterStatus.NormalSkillData.Name, characterStatus.NormalSkillData.Level.ToString() });
                this.RefSummary.text = characterStatus.NormalSkillData.Summary;
            }

            // 取得するキャラクターNoの指定
            List<string> CharacterFormIdList = new List<string>();
            // The request takes a list of ids, but only this character's form id is sent, as a
            // string.
            CharacterFormIdList.Add(status.CharacterFormId.ToString());

            // This window is passed as the listener, which ties the reply to
            // OnGetParsedCharacterSkillList below.
            RequestHelper.GetParsedCharacterSkillListByCharacterFormId(this, CharacterFormIdList);
        }

        /// <summary>
        /// パーシングしたスキルデータ取得完了通知.
        /// </summary>
        public void OnGetParsedCharacterSkillList(List<ParsedCharacterSkill> SkillList)
        {
            this.RefSkillBatch.SetData(SkillList);
            InitializeSpecialSkillPerid(SkillList);
            // The batch and period content change the children's sizes, so the table is
            // repositioned last, after both are filled.
            this.RefTable.Reposition();
        }

        /// <summary>
        /// 西暦の日時文字列の取得（スラッシュ区切り).
        /// </summary>
        /// <returns>西暦の月日（スラッシュ区切り）& 時分数.</returns>
        public static string ConvertFormatedDateTime(string ServerDateTime)
        {
            string rawWithS = "yyyy-MM-dd HH:mm:ss";

            string formatWithS = "yyyy/M/d HH:mm:ss";

            DateTime registendDateTime;
            // The input must match this pattern exactly, including the seconds. A null provider
            // means the current culture is used.
            if (!DateTime.TryParseExact(ServerDateTime, rawWithS, null, System.Globalization.DateTimeStyles.None, out registendDateTime))
            {
                // Input that fails to parse gives the literal text "error" rather than throwing an
                // exception.
                return "error";
            }

            // The output drops leading zeros from the month and day but keeps two-digit hours. In
            // .NET custom formats, "/" is the culture's date separator.
            return registendDateTime.ToString(formatWithS);
        }
    }
}
