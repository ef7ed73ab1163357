namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// Event carrying a player's data drain gauge value.
    /// </summary>
    public interface IBattleAddDataDrainGauge
    {
        /// <summary>
        /// ユーザID
        /// </summary>
        long UserId { get; }

        /// <summary>
        /// データドレインゲージ
        /// </summary>
        int DataDrainGauge { get; }
    }
}
