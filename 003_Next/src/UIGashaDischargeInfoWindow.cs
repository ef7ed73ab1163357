/*
 * Builds a scrollable detail popup for a gacha character form or piece of equipment. It shows a
 * thumbnail, a rarity-and-name line at level 1, HP/ATK/DEF, and then a name line and caption lines
 * for each skill. Each Open overload fills this content inside the callback handed to
 * Masters.Instance.Wait, then calls PopupOpen and schedules a scroll reset. Lines are created
 * under ListParent and stacked downward by the shared linePositionY cursor, which createLine and
 * both addLineSkillName overloads lower. OnClickClose destroys the lines and returns the cursor to
 * 0.
 */
using ModelsUtil;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next
{
    public partial class UIGashaDischargeInfoWindow : UIPopupBase
    {
        [SerializeField]
        private GameObject ScrollView;
        [SerializeField]
        private GameObject ListParent;
        [SerializeField]
        private GameObject lineSkillName;
        [SerializeField]
        private GameObject line;
        [SerializeField]
        private UIGashaResultThumbnail thumbnail;
        [SerializeField]
        private UILabel nameLabel;
        [SerializeField]
        private UILabel hpLabel;
        [SerializeField]
        private UILabel atkLabel;
        [SerializeField]
        private UILabel defLabel;
        /// <summary>
        /// Text colour for skill name lines and normal skill captions.
        /// </summary>
        [SerializeField]
        private Color defaultCaptionColor;
        /// <summary>
        /// Colour of the permanent or validity-period line shown under an active special skill.
        /// </summary>
        [SerializeField]
        private Color specialSkillExpirationColor;
        /// <summary>
        /// A character form gets one name-and-caption block per entry, in this order. Leader
        /// entries are passed to GetSkillName with isLeader set.
        /// </summary>
        [SerializeField]
        private Constant.SkillCategory[] skillCategories;

        /// <summary>
        /// Y of the next line in ListParent's local space. It starts at 0 and only decreases while
        /// content is added, until ResetGrid sets it back.
        /// </summary>
        private float linePositionY;
        private readonly List<Next.Gasha.Data.SkillData> skillDataList = new List<Next.Gasha.Data.SkillData>();

        /// <summary>
        /// Font size for every line, and also the height unit per text line in createLine.
        /// </summary>
        private readonly long skillCaptionFontSize = 26;

        //2018/06/22 追加 =============>
        private readonly long spacingOfsY = 4;
        /// <summary>
        /// spacingOfsY follows every created line and is added again after each skill name line.
        /// skillSpacingOfsY separates one skill block from the next.
        /// </summary>
        private readonly long skillSpacingOfsY = 8;
        //<============================

        public override void Setup()
        {
            // Setup()が自動で呼ばれないようにオーバーライド
        }

        public void Open(Model.Master.ParsedCharacterForm form)
        {
            setupInfo(form);

            PopupOpen();
            ResetScroll();
        }

        public void Open(Model.Master.ParsedEquipment equipment)
        {
            setupInfo(equipment);

            PopupOpen();
            ResetScroll();
        }

        public void OnClickClose()
        {
            // Without this, the next Open would keep adding lines below the old ones, starting
            // from the old cursor.
            ResetGrid();
            PopupClose();
        }

        public override void OnBackButtonPressed()
        {
            OnClickClose();
        }

        private void setupInfo(Model.Master.ParsedCharacterForm form)
        {
            Next.Gasha.Data.Masters.Instance.Wait(() =>
            {
                // ユーザー持ち情報を再生成する必要があるSkillDataクラスは結局Get関数実行時に
                // スキル情報をMasterから読み込む必要があるので、
                // 事前に得ておいたキャラクター毎のスキルIDに対応するパラメーターを用いる。
                // Masterから取得するのにコストが掛かる。
                List<Model.Master.ParsedCharacterSkill> list = Next.Gasha.Data.Masters.Instance.GetCharacterSkillList(form.Id, form.CharacterId);
                initializeSkillDatas(list, form);

                thumbnail.Deactivate();
                thumbnail.SetData(form, list, 1);

                // Setup Name
                setName(form.Name, form.Rarity);

                // Setup Parameters
                setParameters(form.Hp, form.Atk, form.Def);

                for (int i = 0; i < skillCategories.Length; i++)
                {
                    // Setup Skills
                    Constant.SkillCategory skillCategory = skillCategories[i];

                    Next.Gasha.Data.SkillData skillData = getSkillData(skillCategory);
                    addLineSkillName(skillCategory, skillData);
                    addLineSkillCaption(skillData);
                    // Trace with one-line texts at size 26: the name line sits at y 0, and the
                    // cursor drops to -30 in createLine and to -34 after the extra name gap. The
                    // caption sits at -34 and moves the cursor to -64, and this step leaves the
                    // next block at -72.
                    linePositionY -= skillSpacingOfsY;
                }
            });
        }

        private void setupInfo(Model.Master.ParsedEquipment equipment)
        {
            Next.Gasha.Data.Masters.Instance.Wait(() =>
            {
                // ユーザー持ち情報を再生成する必要があるSkillDataクラスは結局Get関数実行時に
                // スキル情報をMasterから読み込む必要があるので、
                // 事前に得ておいたキャラクター毎のスキルIDに対応するパラメーターを用いる。
                // Masterから取得するのにコストが掛かる。
                Model.Master.ParsedEquipmentOption option = ModelsHelper.TryGetValue(Next.Gasha.Data.Masters.Instance.EquipmentOptions, equipment.EquipmentOptionId);
                initializeSkillDatas(option);

                thumbnail.Deactivate();
                thumbnail.SetData(equipment, option, 1);

                // Setup Name
                setName(equipment.Name, equipment.Rarity);

                // Setup Parameters
                setParameters(equipment.Hp, equipment.Atk, equipment.Def);

                // Setup Skill
                System.Action<Next.Gasha.Data.SkillData> addLine = skillData =>
                {
                    addLineSkillName(equipment, skillData);
                    addLineSkillCaption(skillData);
                    linePositionY -= skillSpacingOfsY;
                };

                if(skillDataList.Count == 0)
                {
                    // 職業武器は一部パラメータにスキルが存在しない
                    addLine(null);
                }
                else
                {
                    skillDataList.ForEach(x =>
                    {
                        addLine(x);
                    });
                }
            });
        }

        private void setName(string name, long rarity)
        {
            // Shows the rarity name in brackets, then the name and a level that is always fixed at
            // 1.
            nameLabel.text = string.Format("【{0}】{1} Lv.{2}", MenuHelper.GetRarityName(rarity), name, 1);
        }

        private void setParameters(long hp, long atk, long def)
        {
            hpLabel.text = hp.ToString();
            atkLabel.text = atk.ToString();
            defLabel.text = def.ToString();
        }

        private void addLineSkillName(Constant.SkillCategory skillCategory, Next.Gasha.Data.SkillData skillData)
        {
            Model.Master.ParsedCharacterForm form = skillData == null ? null : skillData.FormData;
            // A special skill takes precedence over the normal skill. With null skillData, both
            // stay null.
            Model.Master.ParsedSkill skill = skillData == null ? null : skillData.SpecialSkill != null ? skillData.SpecialSkill : skillData.Skill;
            Model.User.Skill userSkill = skillData == null ? null : skillData.UserSkill;
            bool isLeader = skillCategory == Constant.SkillCategory.Leader;

            string skillName = MenuHelper.GetSkillName(form, skill, userSkill, isLeader);
            string skillCategoryName = MenuHelper.GetSkillCategoryName(skillCategory);

            GameObject obj = createLine(lineSkillName, skillCategoryName, skillName, defaultCaptionColor, skillCaptionFontSize);
            UISpecialSkillBatch specialBatch = obj.GetComponentInChildren<UISpecialSkillBatch>();
            if (specialBatch != null)
            {
                // The batch is hidden when no skill was found. skill is non-null only when
                // skillData is non-null, so the branches below can read skillData. When neither
                // character nor equipment option data exists, the batch is left as created.
                if (skill == null)
                {
                    specialBatch.SetActive(false);
                }
                else if (skillData.CharacterSkillData != null)
                {
                    specialBatch.SetData(skillData.CharacterSkillData);
                }
                else if (skillData.EquipmentOptionData != null)
                {
                    specialBatch.SetData(skillData.EquipmentOptionData);
                }
            }

            // Extra gap on top of the one createLine already applied, so a one-line name row takes
            // fontSize plus 8.
            linePositionY -= spacingOfsY;
        }

        private void addLineSkillName(Model.Master.ParsedEquipment equip, Next.Gasha.Data.SkillData skillData)
        {
            Model.Master.ParsedSkill skill = skillData == null ? null : skillData.SpecialSkill != null ? skillData.SpecialSkill : skillData.Skill;

            string skillName = MenuHelper.GetSkillName(skill, 1);
            // The equipment category chooses the heading, so every skill row of one piece of
            // equipment shares the same heading.
            string skillCategoryName = MenuHelper.GetEquipmentCategoryName((Constant.EquipmentCategory)(int)equip.Category);

            GameObject obj = createLine(lineSkillName, skillCategoryName, skillName, defaultCaptionColor, skillCaptionFontSize);
            UISpecialSkillBatch specialBatch = obj.GetComponentInChildren<UISpecialSkillBatch>();
            if (specialBatch != null)
            {
                if (skill == null)
                {
                    specialBatch.SetActive(false);
                }
                else if (skillData.CharacterSkillData != null)
                {
                    specialBatch.SetData(skillData.CharacterSkillData);
                }
                else if (skillData.EquipmentOptionData != null)
                {
                    specialBatch.SetData(skillData.EquipmentOptionData);
                }
            }

            linePositionY -= spacingOfsY;
        }

        private void addLineSkillCaption(Next.Gasha.Data.SkillData skillData)
        {
            if (skillData == null)
            {
                return;
            }

            // The special skill caption is used only when the data holds one and HasSpecialSkill
            // is true. Otherwise the normal skill caption is shown, and with neither, nothing is
            // added.
            if (skillData.SpecialSkill != null && skillData.HasSpecialSkill)
            {
                createLine(line, skillData.SpecialSkill.Caption, string.Empty, defaultCaptionColor, skillCaptionFontSize);

                if (skillData.PermanentSpecialSkillFlg)
                {
                    // 永続
                    createLine(line, Localization.Get("Label_Popup_SpecialSkill_Indefinitely"), string.Empty, specialSkillExpirationColor, skillCaptionFontSize);
                }
                else
                {
                    // 有効期限
                    string format = "yyyy/M/d HH:mm:ss";
                    string timeStart = Utils.Methods.ParseToDateTime(skillData.SpecialStartDate).ToString(format);
                    string timeEnd = Utils.Methods.ParseToDateTime(skillData.SpecialEndDate).ToString(format);
                    // The localized format receives the start time and then the end time, both
                    // written as year/month/day and 24-hour time.
                    string caption = string.Format(Localization.Get("Label_Popup_GashaDischarge_SpecialSkill_ExpirationDate"), timeStart, timeEnd);
                    createLine(line, caption, string.Empty, specialSkillExpirationColor, skillCaptionFontSize);
                }
            }
            else if (skillData.Skill != null)
            {
                createLine(line, skillData.Skill.Caption, string.Empty, defaultCaptionColor, skillCaptionFontSize);
            }
        }

        private GameObject createLine(GameObject original, string line, string line2, Color lineColor, long fontSize)
        {
            GameObject linePosition = PrefabFactory.create(original, "line", ListParent, true);
            UILabel[] labels = linePosition.GetComponentsInChildren<UILabel>();
            foreach (UILabel item in labels)
            {
                // Only a child label named Line2 gets the second text. Every other label gets the
                // first text, and all of them get the same size and colour.
                item.text = item.name != "Line2" ? line : line2;
                item.fontSize = (int)fontSize;
                item.color = lineColor;
            }
            // Puts the new line and its children on ListParent's layer.
            NGUITools.SetChildLayer(linePosition.transform, ListParent.layer);

            // Height counts only the line breaks of the first text. A caption with two '\n' at
            // size 26 is 3 lines, or 78 units, and the cursor then drops by 82 including spacing.
            long lineSize = fontSize * line.Split('\n').Count();

            linePosition.transform.localPosition = new Vector3(0, linePositionY);
            linePositionY -= lineSize + spacingOfsY;

            return linePosition;
        }

        protected void ResetGrid()
        {
            destroyAllChilds(ListParent);
            // Returns the cursor to the top so the next content starts at y 0.
            linePositionY = 0;
        }

        public void ResetScroll()
        {
            StartCoroutine(resetScrollRoutine());
        }

        private IEnumerator resetScrollRoutine()
        {
            // Waits one fixed-update step before resetting. If ScrollView has no UIScrollView, the
            // routine ends without changing anything.
            yield return new WaitForFixedUpdate();
            UIScrollView scr = ScrollView.GetComponent<UIScrollView>();
            if (scr != null)
            {
                scr.ResetPosition();
                // Sets the drag amount to 0,0 without refreshing the scrollbars, which the next
                // call then does.
                scr.SetDragAmount(0, 0, false);
                scr.UpdateScrollbars(true);
            }
        }
    }
}
