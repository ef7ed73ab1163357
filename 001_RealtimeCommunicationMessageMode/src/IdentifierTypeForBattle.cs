namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// バトル中の、識別子の種類
    /// </summary>
    [ProtoContract(Name = @"IdentifierTypeForBattle")]
    public enum IdentifierTypeForBattle
    {
        /// <summary>
        /// プレイヤーの識別子を使っている場合
        /// </summary>
        [ProtoEnum(Name = @"IdentifierTypeForBattlePlayer", Value = 0)]
        IdentifierTypeForBattlePlayer = 0,

        /// <summary>
        /// エネミーの識別子を使っている場合
        /// </summary>
        [ProtoEnum(Name = @"IdentifierTypeForBattleEnemy", Value = 1)]
        IdentifierTypeForBattleEnemy = 1,
    }
}
