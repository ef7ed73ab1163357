/*
 * Callback pair for a CharacterCreateInfo result or a bare error, plus a delegate for data-drain
 * damage.
 */
namespace Next {
    public interface ICharacterCreateInfo {
        void OnGetCharacterCreateInfo(CharacterCreateInfo.Info info);
        void OnGetCharacterCreateInfoError();
    }

    public delegate void DataDrainDamageEventHandler(CharacterCtrl character, HitEventParameter parameter);
}
