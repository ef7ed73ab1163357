/*
 * Delegate types for battle events and bit masks for filters.
 */
namespace Next {
    public delegate void SkillDamageEventHandler(CharacterCtrl character, HitEventParameter parameter);
    public delegate void PlayerLoseEventHandler();
    public delegate void InitializeEndEventHandler();

    public enum eFilterDef
        {
            /// <summary>
            /// The masks cover bits 0–4, 5–9, 10–13 and 14–17, so no two overlap.
            /// </summary>
            ALLWEAPON = 0x1F,
            ALLATRIB = 0x3E0,
            ALLARMOR = 0x3C00,
            ALLRARE = 0x3C000,
        }
}
