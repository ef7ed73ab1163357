using System.Collections.Generic;
using Bellero.Yatagarasu;

namespace Next
{
    /// <summary>
    /// The menu bar shown over the screens: the main button (to the town, or home), the menu or
    /// back button beside it, three scene buttons and the menu's detail buttons. A screen may set
    /// what a button does; a button with nothing set does its default (the scene it names). While
    /// IsLockButton is set (tutorials), the buttons do nothing.
    /// </summary>
    public class UIGlobalMenu : UniqueComponent<UIGlobalMenu>
    {
        public delegate void globalMenuButtonCallBack();

        public enum GlobalMenuButtonIndex
        {
            SCENE_BUTTON_A,
            SCENE_BUTTON_B,
            SCENE_BUTTON_C,
        }

        public enum GlobalMenuButtonDetailIndex
        {
            DETAIL_MAIN_BUTTON,
            DETAIL_PLAYER_CUSTOMIZE,
            DETAIL_PARTY_ORGANIZATION,
            DETAIL_CONFIRM_EQUIPMENT,
            DETAIL_ITEM_LIST,
            DETAIL_UNIT_FUSION,
            DETAIL_UNIT_EVOLUTION_FUSION,
            DETAIL_EQUIPMENT_FUSION,
            DETAIL_BREAKLIMIT,
            DETAIL_BACK_BUTTON,
        }

        /// <summary>The scene each detail button opens when no screen has set it.</summary>
        internal static readonly Dictionary<GlobalMenuButtonDetailIndex, string> detailScenes = new Dictionary<GlobalMenuButtonDetailIndex, string>
        {
            { GlobalMenuButtonDetailIndex.DETAIL_PLAYER_CUSTOMIZE, "PlayerCustomize" },
            { GlobalMenuButtonDetailIndex.DETAIL_PARTY_ORGANIZATION, "PartyOrganization" },
            { GlobalMenuButtonDetailIndex.DETAIL_CONFIRM_EQUIPMENT, "ConfirmEquipment" },
            { GlobalMenuButtonDetailIndex.DETAIL_ITEM_LIST, "CommonItemList" },
            { GlobalMenuButtonDetailIndex.DETAIL_UNIT_FUSION, "UnitFusion" },
            { GlobalMenuButtonDetailIndex.DETAIL_UNIT_EVOLUTION_FUSION, "UnitEvolutionFusion" },
            { GlobalMenuButtonDetailIndex.DETAIL_EQUIPMENT_FUSION, "EquipmentFusion" },
            { GlobalMenuButtonDetailIndex.DETAIL_BREAKLIMIT, "UnitBreakLimitFusion" },
        };

        private readonly Dictionary<GlobalMenuButtonIndex, globalMenuButtonCallBack> sceneButtons = new Dictionary<GlobalMenuButtonIndex, globalMenuButtonCallBack>();
        private readonly Dictionary<GlobalMenuButtonDetailIndex, globalMenuButtonCallBack> detailButtons = new Dictionary<GlobalMenuButtonDetailIndex, globalMenuButtonCallBack>();

        /// <summary>Where the main button leads: the town, or home.</summary>
        private string mainButtonScene = "Town";

        public bool IsLockButton { get; set; }

        /// <summary>True while the back button is shown in place of the menu button.</summary>
        public bool IsBackButtonShown { get; private set; }

        /// <summary>spriteName is the icon the button shows; nothing is drawn here.</summary>
        public void setButtonBehavior(GlobalMenuButtonIndex index, globalMenuButtonCallBack callBack, string spriteName)
        {
            sceneButtons[index] = callBack;
        }

        public void setButtonBehavior(GlobalMenuButtonDetailIndex index, globalMenuButtonCallBack callBack)
        {
            detailButtons[index] = callBack;
        }

        public void setHomeButton()
        {
            mainButtonScene = "Home";
        }

        public void setTownButton()
        {
            mainButtonScene = "Town";
        }

        /// <summary>Shows the menu button in place of the back button.</summary>
        public void setMenuButton()
        {
            IsBackButtonShown = false;
        }

        /// <summary>Shows the back button; with a callback, it does that instead of going back.</summary>
        public void setBackButton(globalMenuButtonCallBack callBack = null)
        {
            IsBackButtonShown = true;
            if (callBack != null)
            {
                detailButtons[GlobalMenuButtonDetailIndex.DETAIL_BACK_BUTTON] = callBack;
            }
        }

        public void hideBackButton()
        {
            IsBackButtonShown = false;
        }

        public void mainButtonBehavior()
        {
            Navigator.Navigate(mainButtonScene);
        }

        public void homeButtonBehavior()
        {
            Navigator.Navigate("Home");
        }

        public void questButtonBehavior()
        {
            Navigator.Navigate("Quest");
        }

        /// <summary>What the scene button does when pressed.</summary>
        public void OnClickSceneButton(GlobalMenuButtonIndex index)
        {
            globalMenuButtonCallBack callBack;
            if (!IsLockButton && sceneButtons.TryGetValue(index, out callBack))
            {
                callBack();
            }
        }

        /// <summary>What the detail (or main, or back) button does when pressed.</summary>
        public void OnClickDetailButton(GlobalMenuButtonDetailIndex index)
        {
            if (IsLockButton)
            {
                return;
            }
            globalMenuButtonCallBack callBack;
            if (detailButtons.TryGetValue(index, out callBack))
            {
                callBack();
            }
            else if (index == GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON)
            {
                mainButtonBehavior();
            }
            else if (index == GlobalMenuButtonDetailIndex.DETAIL_BACK_BUTTON)
            {
                Navigator.GoToPrevious();
            }
            else
            {
                Navigator.Navigate(detailScenes[index]);
            }
        }
    }
}
