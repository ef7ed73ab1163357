/*
 * Adds a special-skill badge to a thumbnail and sets the badge again every time new data is
 * loaded. Each Set method calls the base version first and sets the badge afterwards, so its own
 * value always wins over any change the base call makes. Only equipment and units can show the
 * badge. Their one-argument overloads are sealed and forward false to two-argument virtual
 * overloads that subclasses can extend. The option and skill overloads show the badge only when
 * the permanent special-skill flag equals 1, and every other kind of data hides it.
 */
using UnityEngine;

namespace Next
{
    public class UIThumbnailWithSpecialSkillIcon : UIThumbnail
    {
        [SerializeField] GameObject specialSkillIcon;

        public GameObject SpecialSkillIcon { get { return specialSkillIcon; } }

        /// <summary>
        /// Reads as false and ignores writes when no icon is assigned, so prefabs without the badge
        /// still work.
        /// </summary>
        public bool SpecialSkillIconIsActive
        {
            get { return specialSkillIcon != null ? specialSkillIcon.activeSelf : false; }
            set { if (specialSkillIcon != null) { specialSkillIcon.SetActive(value); } }
        }

        /// <summary>
        /// The badge is turned off explicitly, otherwise one left over from a previous unit or
        /// equipment would stay visible on a reused thumbnail.
        /// </summary>
        public override void SetItemData(Model.Master.ParsedItem data)
        {
            base.SetItemData(data);
            SpecialSkillIconIsActive = false;
        }

        public virtual void SetEquipmentData(Model.Master.ParsedEquipment data, bool hasSpecialSkill)
        {
            // This calls the UIThumbnail version directly, not the sealed override below, so
            // control does not loop back into this method.
            base.SetEquipmentData(data);
            SpecialSkillIconIsActive = hasSpecialSkill;
        }

        /// <summary>
        /// Because this is sealed, a caller holding a plain UIThumbnail always reaches the
        /// two-argument path, and the badge is hidden.
        /// </summary>
        public sealed override void SetEquipmentData(Model.Master.ParsedEquipment data)
        {
            SetEquipmentData(data, false);
        }

        /// <summary>The badge shows when the option is flagged with a permanent special skill.</summary>
        public void SetEquipmentData(Model.Master.ParsedEquipment data, Model.Master.ParsedEquipmentOption option)
        {
            // A null option counts as having no special skill.
            SetEquipmentData(data, option != null && option.PermanentSpecialSkillFlg == 1);
        }

        /// <summary>The badge shows when the skill is flagged with a permanent special skill.</summary>
        public void SetCharacterData(Model.Master.ParsedCharacterForm data, Model.Master.ParsedCharacterSkill skill)
        {
            // A null skill hides the badge, as it does for an option.
            SetUnitData(data, skill != null && skill.PermanentSpecialSkillFlg == 1);
        }

        public virtual void SetUnitData(Model.Master.ParsedCharacterForm data, bool hasSpecialSkill)
        {
            // As with equipment, this reaches the base implementation and not the sealed override.
            base.SetUnitData(data);
            SpecialSkillIconIsActive = hasSpecialSkill;
        }

        public sealed override void SetUnitData(Model.Master.ParsedCharacterForm data)
        {
            SetUnitData(data, false);
        }

        public override void SetMoneyData()
        {
            base.SetMoneyData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetArenaMedalData()
        {
            base.SetArenaMedalData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetCoinData()
        {
            base.SetCoinData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetFriendPointData()
        {
            base.SetFriendPointData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetEventPointData(Model.Master.ParsedEventPoint data)
        {
            base.SetEventPointData(data);
            SpecialSkillIconIsActive = false;
        }

        public override void SetSoulPieceData()
        {
            base.SetSoulPieceData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetArmPieceData()
        {
            base.SetArmPieceData();
            SpecialSkillIconIsActive = false;
        }

        public override void SetTitleData(Model.Master.ParsedTitle data)
        {
            base.SetTitleData(data);
            SpecialSkillIconIsActive = false;
        }

        public override void SetStampData(Model.Master.ParsedChatStamp data)
        {
            base.SetStampData(data);
            SpecialSkillIconIsActive = false;
        }
    }
}
