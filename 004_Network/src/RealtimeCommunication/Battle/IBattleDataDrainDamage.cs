/*
 * Pairs a list of IBattleDamage entries dealt to enemies with the list of IBattleUpdateEnchant
 * changes sent alongside them.
 */
using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
    public interface IBattleDataDrainDamage
    {
        /// <summary>
        /// 敵に与えた継続ダメージ集合
        /// </summary>
        List<IBattleDamage> Damage { get; }

        /// <summary>
        /// 更新された強化状態情報集合
        /// </summary>
        List<IBattleUpdateEnchant> Enchant { get; }
    }
}
