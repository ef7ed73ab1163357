namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// Enemy state used to seed a battle room; FlinchingAmount is the knock-down gauge.
    /// </summary>
    public interface IBattleEnemyData
    {
        /// <summary>
        /// 管理ID
        /// </summary>
        long Identifier { get; }

        /// <summary>
        /// HP
        /// </summary>
        long Hp { get; }

        /// <summary>
        /// きりもみゲージ
        /// </summary>
        double FlinchingAmount { get; }
    }
}
