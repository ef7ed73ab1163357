/*
 * Lists up to five equipment items with their ability summaries and animates them in. The header
 * comes first, then the rows one after another, then a label with the count of further items.
 * Initialize fills the rows and returns the total length of that intro animation. DescriptionTween
 * starts an endless loop for each wide description: after a wait, DescriptionSlideOut scrolls the
 * label left until it has passed fully out. DescriptionSlideIn then tweens it back in from the
 * right and starts the slide-out again. The slide-out target is computed in Initialize, so
 * Initialize must run before DescriptionTween.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
    public class UiArenaEquipmentAbilityList : MonoBehaviour
    {
        [SerializeField] GameObject otherEquipmentAbiltiy;

        [SerializeField] UILabel otherEquipmentAbilityCountLabel;

        [SerializeField] TweenPosition rootTweenPosition;
        [SerializeField] TweenAlpha rootTweenAlpha;

        [SerializeField] TweenPosition headerTweenPosition;
        [SerializeField] TweenAlpha headerTweenAlpha;

        [SerializeField] TweenAlpha otherEquipmentAbilityTweenAlpha;

        /// <summary>
        /// Must hold at least maxViewCount entries, because Initialize indexes all five rows
        /// whatever the list length.
        /// </summary>
        [SerializeField]
        List<AbilityUI> abilityList = new List<AbilityUI>();

        [System.Serializable]
        public class AbilityUI
        {
            public GameObject rootObject;
            public UILabel equipmentName;
            public UILabel abilityDescription;
            public UISprite equipmentIcon;
            public TweenPosition rootTweenPosition;
            public TweenPosition descriptionTweenPosition;

            /// <summary>
            /// Both positions are filled in by Initialize for visible rows and stay at zero
            /// otherwise.
            /// </summary>
            [HideInInspector]
            public Vector3 defaultLabelPosition = Vector3.zero;

            [HideInInspector]
            public Vector3 slideOutTargetPosition = Vector3.zero;
        }

        readonly int maxViewCount = 5;

        /// <summary>
        /// Extra start delay per row index, in seconds.
        /// </summary>
        readonly float delayAbiltiyTweenStart = 0.1f;
        /// <summary>
        /// Seconds each slide-out waits before it starts scrolling.
        /// </summary>
        readonly float delayDescriptionTweenStart = 3.0f;

        /// <summary>
        /// Descriptions at least this wide scroll, and narrower ones stay still.
        /// </summary>
        readonly float descriptionScrollSize = 590.0f;
        /// <summary>
        /// Scroll speed in local units per second.
        /// </summary>
        readonly float scrollSpeed = 80.0f;

        public float Initialize(List<BattleDataEquipment> equipmentList)
        {
            float tweenDuration = 0;

            // An empty list returns 0 without touching the header or the rows, so they keep their
            // previous state.
            if(equipmentList.Count <= 0)
            {
                return tweenDuration;
            }

            headerTweenPosition.ResetToBeginning();
            headerTweenAlpha.ResetToBeginning();
            headerTweenPosition.PlayForward();
            headerTweenAlpha.PlayForward();


            for(int i = 0; i < maxViewCount; ++i)
            {
                if(i >= equipmentList.Count)
                {
                    abilityList[i].rootObject.SetActive(false);
                    continue;
                }

                abilityList[i].rootObject.SetActive(true);

                abilityList[i].equipmentName.text = equipmentList[i].Name;
                // Newlines become spaces so the summary stays on one line for horizontal
                // scrolling.
                abilityList[i].abilityDescription.text = equipmentList[i].Option.Abillity.Summary.Replace("\n", " ");
                abilityList[i].equipmentIcon.spriteName = EquipmentIconName(equipmentList[i]);

                // The delay is the header duration plus index times 0.1; for example, a 0.3 header
                // puts row 2 at 0.5.
                abilityList[i].rootTweenPosition.delay = headerTweenPosition.duration;
                abilityList[i].rootTweenPosition.delay += i * delayAbiltiyTweenStart;
                abilityList[i].rootTweenPosition.ResetToBeginning();
                abilityList[i].rootTweenPosition.PlayForward();

                // This is overwritten on each visible row, so it ends as the finish time of the
                // last row, for example 0.5 + 0.4 = 0.9.
                tweenDuration = abilityList[i].rootTweenPosition.delay + abilityList[i].rootTweenPosition.duration;

                abilityList[i].defaultLabelPosition = abilityList[i].abilityDescription.transform.localPosition;
                // The target lies one label width plus 40 to the left; for example, a label 700
                // wide resting at x 0 must reach -740.
                abilityList[i].slideOutTargetPosition = abilityList[i].defaultLabelPosition - new Vector3(abilityList[i].abilityDescription.width + 40, 0, 0);
            }

            otherEquipmentAbiltiy.SetActive(equipmentList.Count > maxViewCount);
            // The text is always formatted but is shown only above five items; for example, 7
            // items gives a count of 2.
            otherEquipmentAbilityCountLabel.text = Localization.Format("Battle_ArenaEquipmentAbility_Count", (equipmentList.Count - maxViewCount).ToString());

            if(equipmentList.Count > maxViewCount)
            {
                // The count label fades in once the last row finishes, and its duration extends
                // the returned total.
                otherEquipmentAbilityTweenAlpha.delay = tweenDuration;
                otherEquipmentAbilityTweenAlpha.ResetToBeginning();
                otherEquipmentAbilityTweenAlpha.PlayForward();

                tweenDuration += otherEquipmentAbilityTweenAlpha.duration;
            }

            return tweenDuration;
        }

        public void RootTween()
        {
            rootTweenPosition.ResetToBeginning();
            rootTweenAlpha.ResetToBeginning();
            rootTweenPosition.PlayForward();
            rootTweenAlpha.PlayForward();
        }

        public void DescriptionTween()
        {
            for(int i = 0; i < abilityList.Count; ++i)
            {
                if(abilityList[i].abilityDescription.width < descriptionScrollSize)
                {
                    continue;
                }

                StartCoroutine(DescriptionSlideOut(abilityList[i]));
            }
        }

        string EquipmentIconName(BattleDataEquipment equipment)
        {
            string equipmentSpriteName = string.Empty;

            // Categories not listed here return an empty sprite name.
            switch(equipment.Category)
            {
            case Constant.EquipmentCategory.Weapon:
                equipmentSpriteName = WeaponIconName(equipment.WeaponType);
                break;
            case Constant.EquipmentCategory.HeadArmor:
                equipmentSpriteName = "A_UI_Cmn_Icon_Weapon_06";
                break;
            case Constant.EquipmentCategory.UpperArmor:
                equipmentSpriteName = "A_UI_Cmn_Icon_Weapon_07";
                break;
            case Constant.EquipmentCategory.LowerArmor:
                equipmentSpriteName = "A_UI_Cmn_Icon_Weapon_08";
                break;
            case Constant.EquipmentCategory.BackArmor:
                equipmentSpriteName = "A_UI_Cmn_Icon_Weapon_09";
                break;

            }

            return equipmentSpriteName;
        }

        string WeaponIconName(Constant.WeaponType type)
        {
            string iconName = string.Empty;
            // Weapon types not listed here return an empty sprite name.
            switch(type)
            {
            case Constant.WeaponType.Heavy:
                iconName = "A_UI_Cmn_Icon_Weapon_01";
                break;
            case Constant.WeaponType.Light:
                iconName = "A_UI_Cmn_Icon_Weapon_02";
                break;
            case Constant.WeaponType.Magic:
                iconName = "A_UI_Cmn_Icon_Weapon_03";
                break;
            }

            return iconName;
        }

        IEnumerator DescriptionSlideOut(AbilityUI abilityUI)
        {
            yield return new WaitForSeconds(delayDescriptionTweenStart);

            // The transform is moved directly rather than through the tween, frame-rate
            // independent; for example, covering 740 units at 80 per second takes about 9.25
            // seconds.
            while(abilityUI.descriptionTweenPosition.transform.localPosition.x > abilityUI.slideOutTargetPosition.x)
            {
                abilityUI.descriptionTweenPosition.transform.localPosition = new Vector3(
                    abilityUI.descriptionTweenPosition.transform.localPosition.x - scrollSpeed * Time.deltaTime,
                    abilityUI.descriptionTweenPosition.transform.localPosition.y,
                    abilityUI.descriptionTweenPosition.transform.localPosition.z
                );
                yield return null;
            }

            // Slide-out and slide-in each start the other, so the loop never ends while this
            // component runs coroutines.
            StartCoroutine(DescriptionSlideIn(abilityUI));
        }

        public IEnumerator DescriptionSlideIn(AbilityUI abilityUI) {
            // The tween is reconfigured on every pass to enter from x 800 and return to the
            // label's default position.
            abilityUI.descriptionTweenPosition.from = new Vector3(800.0f, abilityUI.defaultLabelPosition.y, abilityUI.defaultLabelPosition.z);
            abilityUI.descriptionTweenPosition.to = abilityUI.defaultLabelPosition;
            abilityUI.descriptionTweenPosition.duration = 0.5f;
            abilityUI.descriptionTweenPosition.delay = 0.5f;
            abilityUI.descriptionTweenPosition.ResetToBeginning();
            abilityUI.descriptionTweenPosition.PlayForward();

            // Waits 1 second in total, delay plus duration, before the next slide-out adds its own
            // 3-second pause.
            yield return new WaitForSeconds(abilityUI.descriptionTweenPosition.delay + abilityUI.descriptionTweenPosition.duration);

            StartCoroutine(DescriptionSlideOut(abilityUI));
        }
    }
}
