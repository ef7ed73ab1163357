/*
 * Draws one support-slot banner: portrait, rarity background, attribute, special-effect marker,
 * lock state and an arena hide mask. setInfo(UnitInfo) fills the banner, returning early when the
 * slot is locked or the unit lacks user or master form data. The party overload runs it and then
 * adds the hide mask. Call lockSupport before setInfo, because a visible lock sprite makes setInfo
 * skip the unit.
 */
using UnityEngine;
namespace Next
{
    public class SupportCharaBannerCtrl : CharaBannerCtrl
    {
        [SerializeField]
        private BoxCollider2D Collider;

        [SerializeField]
        private UISprite BG;

        [SerializeField]
        private UITexture texChara;

        [SerializeField]
        private UISprite sprEmpty;

        [SerializeField]
        private UISprite sprLock;

        [SerializeField]
        private UISprite sprAttrib;

        [SerializeField]
        private UISprite sprRare;

        [SerializeField]
        private UISprite sprFrame;

        [SerializeField]
        private UISprite sprSpEffect;

        [SerializeField]
        private UISprite sprHideMask;

        public string masterID;

        private void Awake()
        {
            // Kept hidden until setInfo finds a unit to show.
            sprAttrib.gameObject.SetActive(false);
        }


        public void setInfo(Model.User.Party up, OrganizeManager.UnitInfo un)
        {
            setInfo(un);

            // The hide mask only applies to the party flagged as the defense party.
            Model.User.Party hideList = UniqueComponent<gv>.Instance.UserData.PartyList.Find(x => x.DefensePartyFlg == 1);

            bool hideFlg = false;
            if (hideList != null && un.user != null && UniqueComponent<gv>.Instance.UserData.ArenaHideList.Count > 0
                && up.Id == hideList.Id)
            {
                string[] hF = UniqueComponent<gv>.Instance.UserData.ArenaHideList[0].PartyMenberHideFlg.Split(',');
                Model.User.Party.Character c = hideList.CharacterList.Find(x => x.userCharacterFormId == un.user.Id);
                if (c != null && hF.Length >= hideList.CharacterList.Count)
                {
                    // Flags are indexed by slot position minus one: with "0,1,0" and position 2,
                    // hF[1] is "1" and the mask shows.
                    hideFlg = hF[c.position - 1] == "1";
                }
            }
            sprHideMask.gameObject.SetActive(hideFlg);
        }

        public void setInfo(OrganizeManager.UnitInfo un)
        {
            // A locked slot returns here and keeps its previous unitInfo.
            if (sprLock.gameObject.activeSelf)
            {
                sprEmpty.gameObject.SetActive(false);
                sprAttrib.gameObject.SetActive(false);
                sprRare.gameObject.SetActive(false);
                return;
            }

            unitInfo = un;
            if (unitInfo.user == null || unitInfo.masterForm == null)
            {
                texChara.gameObject.SetActive(false);
                sprAttrib.gameObject.SetActive(false);
                sprRare.gameObject.SetActive(false);
                sprFrame.gameObject.SetActive(false);
                return;
            }
            // Produces a string such as "m:100 u:7" from the master and user ids.
            masterID = "m:" + un.MasterId;
            masterID += " u:" + un.UserId;

            texChara.gameObject.SetActive(true);
            sprFrame.gameObject.SetActive(true);
            sprEmpty.gameObject.SetActive(false);

            // Rarities 1 to 6 map in pairs to N, N, R, R, SR, SR, so rarity 3 uses the R
            // background; the rarity sprite for 3 is "A_UI_Cmn_Rarity_03".
            string[] baseSprStyle = new string[6] { "N", "N", "R", "R", "SR", "SR" };
            BG.spriteName = "N_UI_Customize_SupportBase_" + baseSprStyle[un.Rarity-1];
            sprRare.spriteName = "A_UI_Cmn_Rarity_" + un.Rarity.ToString("D2");

            PlayerCharacterIconFrameEntry frame = this.GetComponentInChildren<PlayerCharacterIconFrameEntry>(true);
            if (frame != null)
            {
                frame.gameObject.SetActive(un.isThisPartyPlayer());
            }

            // The player's own character hides the rarity sprite and loads through the player icon
            // loader, passing EraseLoadingIcon as its callback. Other units load their banner
            // texture by icon image id.
            if (un.isThisPartyPlayer())
            {
                sprRare.gameObject.SetActive(false);
                PlayerCharacterIconLoader.LoadPlayerCharacterIcon(texChara, un.masterForm, EraseLoadingIcon, PlayerCharacterIconLoader.IconUsingPlace.InPartySupportSelect);
            }
            else
            {
                TextureLoader.LoadAsset(un.masterFormParsed.IconImageId, texChara, TextureLoader.IllustCategory.CharaBanner, null);
            }
            sprAttrib.gameObject.SetActive(true);
            sprAttrib.spriteName = "A_UI_Cmn_Attribute_" + un.Attribute.ToString("D2");

            bool hasSpIcon = false;
            long spEffectID = manager.getInSpecialEffectID(un);
            if (spEffectID != 0)
            {
                hasSpIcon = true;
            }
            // The hearty ability lookup only runs when no special effect id was found; either
            // value being nonzero shows the marker.
            if (!hasSpIcon && manager.getSpHeartyAbilityId(unitInfo) != 0)
            {
                hasSpIcon = true;
            }
            sprSpEffect.gameObject.SetActive(hasSpIcon);
        }

        private void EraseLoadingIcon()
        {
            // Only direct children of texChara are checked.
            foreach (Transform child in texChara.transform)
            {
                if (child.gameObject.name == "LoadingIcon")
                {
                    child.gameObject.SetActive(false);
                }
            }
        }

        public void lockSupport(bool tf)
        {
            sprLock.gameObject.SetActive(tf);
            // The collider stays off for as long as the lock sprite is shown.
            Collider.enabled = !tf;
        }
    }
}
