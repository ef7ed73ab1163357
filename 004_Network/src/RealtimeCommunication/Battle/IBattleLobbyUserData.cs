/*
 * Read-only snapshot of one lobby member. It holds identity and rank, equipped gear IDs and their
 * placement values, appearance parameters, host flag and member number, HP and combat totals, and
 * the party with its leader. Most values are long; the flags, counts and stats are int.
 */
using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
    public interface IBattleLobbyUserData
    {
        long UserId { get; }
        long Rank { get; }
        long TitleId { get; }
        long WeaponId { get; }
        long TopArmorId { get; }
        long BottomArmorId { get; }
        long HeadArmorId { get; }
        long BackArmorId { get; }
        long CharacterFormId { get; }
        long BackArmorLocatePoint { get; }
        long HeadArmorLocatePoint { get; }
        long HeadArmorVisibleTop { get; }
        string Name { get; }
        long BaseType { get; }
        long BodySize { get; }
        long BustSize { get; }
        long HairColor { get; }
        long SkinColor { get; }
        long EyeColor { get; }
        long PatternColor { get; }
        long HairId { get; }
        long FaceId { get; }
        long PatternTextureId { get; }
        /// <summary>
        /// IsHost is an int rather than a bool, so it holds a numeric flag value.
        /// </summary>
        int IsHost { get; }
        int MemberNumber { get; }
        int Hp { get; }
        int DataDrainEnchantType { get; }
        string FriendId { get; }
        int TotalAttack { get; }
        int TotalDefense { get; }
        /// <summary>
        /// The party's characters; Leader is the Position of the leader among them.
        /// </summary>
        List<IBattleLobbyCharacterFormData> Party { get; }
        int Leader { get; }
    }
}
