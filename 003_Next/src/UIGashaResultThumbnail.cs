/*
 * Fills one gacha result slot with either a character form or an equipment item, showing its
 * thumbnail, level label and the matching skill batch. The overloads that take a user model check
 * the entry against the user's data, look up its master records, then pass them to the overloads
 * that take master data, which do the drawing. The overloads that take isRecommendTarget call the
 * plain master-data overload first, because that one always hides the recommend mark. Deactivate
 * blanks the slot so it can be reused for another result.
 */
using UnityEngine;

namespace Next
{
    public class UIGashaResultThumbnail : MonoBehaviour
    {
        [SerializeField] private UIUnitThumbnail thumbnail;
        [SerializeField] private UILabel levelLabel;
        [SerializeField] private UISpecialSkillBatch specialSkillBatch;
        [SerializeField] private UISpecialSkillBatch specialEquipmentSkillBatch;

        [SerializeField] private UISprite recommendTargetMark;

        public void SetData(Model.User.CharacterForm userCharacterForm)
        {
            // An Id of 0 passes straight through; a nonzero Id must already be in the user's
            // character form list, otherwise the method returns and the slot keeps whatever it
            // showed before.
            if (userCharacterForm.Id == 0 || UniqueComponent<gv>.Instance.UserData.CharacterFormList.Find(x => x.Id == userCharacterForm.Id) != null)
            {
                Model.Master.ParsedCharacterForm form = null;
                System.Collections.Generic.List<Model.Master.ParsedCharacterSkill> skillList = null;
                // If the form id is missing from the master table, both form and skillList stay
                // null and are still passed on.
                if (Gasha.Data.Masters.Instance.CharacterForms.TryGetValue(userCharacterForm.CharacterFormId, out form))
                {
                    skillList = Gasha.Data.Masters.Instance.GetCharacterSkillList(form.Id, form.CharacterId);
                }
                SetData(form, skillList, userCharacterForm.Level);
            }
        }

        public void SetData(Model.Master.ParsedCharacterForm form, System.Collections.Generic.List<Model.Master.ParsedCharacterSkill> characterSkills, long level, bool isRecommendTarget)
        {
            SetData(form, characterSkills, level);
            // Must run after the call above, which has just set the mark to hidden.
            setRecommendTargetMark(isRecommendTarget);
        }

        public void SetData(Model.Master.ParsedCharacterForm form, System.Collections.Generic.List<Model.Master.ParsedCharacterSkill> characterSkills, long level)
        {
            setLevel(level);
            thumbnail.SetUnitData(form);
            thumbnail.gameObject.SetActive(true);
            specialSkillBatch.SetData(characterSkills);

            setRecommendTargetMark(false);
        }

        public void SetData(Model.User.Equipment userEquipment)
        {
            // Same rule as for characters: Id 0 or an Id already in the user's equipment list,
            // otherwise nothing changes.
            if (userEquipment.Id == 0 || UniqueComponent<gv>.Instance.UserData.EquipmentList.Find(x => x.Id == userEquipment.Id) != null)
            {
                Model.Master.ParsedEquipment equip = null;
                Model.Master.ParsedEquipmentOption option = null;
                if (Gasha.Data.Masters.Instance.Equipments.TryGetValue(userEquipment.EquipmentId, out equip))
                {
                    // The option is looked up only when the equipment was found; a missing option
                    // leaves it null.
                    Gasha.Data.Masters.Instance.EquipmentOptions.TryGetValue(equip.EquipmentOptionId, out option);
                }
                SetData(equip, option, userEquipment.Level);
            }
        }

        public void SetData(Model.Master.ParsedEquipment equipment, Model.Master.ParsedEquipmentOption equipmentOption, long level, bool isRecommendTarget)
        {
            SetData(equipment, equipmentOption, level);
            setRecommendTargetMark(isRecommendTarget);
        }

        public void SetData(Model.Master.ParsedEquipment equipment, Model.Master.ParsedEquipmentOption equipmentOption, long level)
        {
            setLevel(level);
            thumbnail.SetEquipmentData(equipment);
            thumbnail.gameObject.SetActive(true);
            specialEquipmentSkillBatch.SetData(equipmentOption);

            setRecommendTargetMark(false);
        }

        /// <summary>
        /// Hides the thumbnail and both skill batches and blanks the level; the recommend mark is
        /// left as it is.
        /// </summary>
        public void Deactivate()
        {
            if (levelLabel != null)
            {
                levelLabel.text = string.Empty;
            }
            thumbnail.gameObject.SetActive(false);
            specialSkillBatch.SetActive(false);
            specialEquipmentSkillBatch.SetActive(false);
        }

        private void setLevel(long level)
        {
            if (levelLabel != null)
            {
                // A null label is skipped; otherwise the level goes in as the argument of the
                // localized "Label_MenuCommon_Lv" format.
                levelLabel.text = Localization.Format("Label_MenuCommon_Lv", level);
            }
        }

        private void setRecommendTargetMark(bool enable)
        {
            // SetActive is called only when the requested state differs from the current one.
            if (recommendTargetMark != null && recommendTargetMark.gameObject.activeSelf != enable)
            {
                recommendTargetMark.gameObject.SetActive(enable);
            }
        }
    }
}
