using System;

namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// One enchant (buff) entry; Identifier is what IBattleUpdateEnchant.DeleteEnchantIdentifiers
    /// refers to.
    /// </summary>
    public interface IBattleEnchant
    {
        /// <summary>
        /// 強化管理ID
        /// </summary>
        long Identifier { get; }

        /// <summary>
        /// 強化状態タイプ
        /// </summary>
        int EnchantType { get; }

        /// <summary>
        /// 終了時間（UNIX時刻）
        /// </summary>
        DateTime EndDateTime { get; }

        /// <summary>
        /// 効果値
        /// </summary>
        float Amount { get; }
        
        /// <summary>
        /// 効果値タイプ
        /// </summary>
        int AmountType { get; }

        /// <summary>
        /// 特効か否か
        /// </summary>
        bool IsSpecific { get; }
    }
}
