namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// ダメージを与えた後の相手の状態
    /// </summary>
    /// <remarks>
    /// ヒット通知では、相手の状態を知ることができるが、
    /// それを表す列挙型
    /// </remarks>
    [ProtoContract(Name = @"EnemyStateAfterDamage")]
    public enum EnemyStateAfterDamage
    {
        /// <summary>
        /// 何もなし(生きている場合)
        /// </summary>
        [ProtoEnum(Name = @"EnemyStateAfterDamageNone", Value = 0)]
        EnemyStateAfterDamageNone = 0,

        /// <summary>
        /// 死亡
        /// </summary>
        [ProtoEnum(Name = @"EnemyStateAfterDamageKilled", Value = 1)]
        EnemyStateAfterDamageKilled = 1,

        /// <summary>
        /// ぶっ飛ばされた
        /// </summary>
        [ProtoEnum(Name = @"EnemyStateAfterDamageKnockDown", Value = 2)]
        EnemyStateAfterDamageKnockDown = 2,
    }
}
