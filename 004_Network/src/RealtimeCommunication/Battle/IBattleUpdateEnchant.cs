/*
 * Enchant update for one target: its current IBattleEnchant list plus the identifiers listed for
 * deletion.
 */
using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
    public interface IBattleUpdateEnchant
    {
        BattleIdentifierType TargetType { get; }
        long TargetIdentifier { get; }
        List<IBattleEnchant> Enchants { get; }
        List<long> DeleteEnchantIdentifiers { get; }
    }
}
