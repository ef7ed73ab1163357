using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// 識別タイプ
    /// </summary>
    public enum BattleIdentifierType
    {
        /// <summary>
        /// プレイヤー
        /// </summary>
        Player,
        /// <summary>
        /// 敵
        /// </summary>
        Enemy
    }

    /// <summary>
    /// ダメージ通知： ダメージ送信後の対象の状態
    /// </summary>
    public enum BattleEnemyStateAfterDamage
    {
        /// <summary>
        /// 特になし
        /// </summary>
        None,
        /// <summary>
        /// 死亡
        /// </summary>
        Killed,
        /// <summary>
        /// きりもみダウン
        /// </summary>
        KnockDown,
    }

    /// <summary>
    /// Damage event; WorkerType and WorkerIdentifier are parallel lists, so both must be read at
    /// the same index for one worker.
    /// </summary>
    public interface IBattleDamage
    {
        /// <summary>
        /// 動作者の識別タイプ
        /// </summary>
        List<BattleIdentifierType> WorkerType { get; }

        /// <summary>
        /// 動作者の管理ID
        /// </summary>
        List<long> WorkerIdentifier { get; }

        /// <summary>
        /// 対象の識別タイプ
        /// </summary>
        BattleIdentifierType TargetType { get; }

        /// <summary>
        /// 対象の管理ID
        /// </summary>
        long TargetIdentifier { get; }

        /// <summary>
        /// ダメージ
        /// </summary>
        int Damage { get; }

        /// <summary>
        /// 対象の状態（ダメージ後）
        /// </summary>
        BattleEnemyStateAfterDamage EnemyState { get; }

        /// <summary>
        /// 特効か否か
        /// </summary>
        bool IsSpecific { get; }

    }
}
