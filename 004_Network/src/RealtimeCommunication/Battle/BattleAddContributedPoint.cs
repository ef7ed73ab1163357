namespace RealtimeCommunication.Battle
{
    /// <summary>
    /// 増減符号タイプ
    /// </summary>
    public enum BattleSignType
    {
        /// <summary>
        /// 正
        /// </summary>
        Positive,
        /// <summary>
        /// 負
        /// </summary>
        Negative,
    }

    /// <summary>
    /// 個人加算ポイント通知： アクションタイプ
    /// </summary>
    public enum BattleAddContributedPointAction
    {
        /// <summary>
        /// 攻撃
        /// </summary>
        Attack,
        /// <summary>
        /// 回復
        /// </summary>
        Heal,
        /// <summary>
        /// 付与
        /// </summary>
        Buff,
        /// <summary>
        /// 減少
        /// </summary>
        Debuff,
        /// <summary>
        /// 連撃
        /// </summary>
        Rengeki,
        /// <summary>
        /// データドレイン
        /// </summary>
        DataDrain,
        /// <summary>
        /// きりもみダウン
        /// </summary>
        KnockDown,
        /// <summary>
        /// ぶれいくダウン
        /// </summary>
        Broke,
        /// <summary>
        /// フィニッシュ
        /// </summary>
        Finish,
    }

    /// <summary>
    /// Event sent when one player earns contribution points; the fields describe the action that
    /// earned them.
    /// </summary>
    public interface IBattleAddContributedPoint
    {
        /// <summary>
        /// ユーザID
        /// </summary>
        long UserId { get; }

        /// <summary>
        /// 加算ポイント
        /// </summary>
        long ContributedPoint { get; }

        /// <summary>
        /// アクションタイプ
        /// </summary>
        BattleAddContributedPointAction Action { get; }

        /// <summary>
        /// ダメージ
        /// </summary>
        int Damage { get; }

        /// <summary>
        /// スキルID
        /// </summary>
        long SkillId { get; }

        /// <summary>
        /// コンボカウント
        /// </summary>
        int ComboCount { get; }

        /// <summary>
        /// 連撃カウント
        /// </summary>
        int RengekiCount { get; }

        /// <summary>
        /// 敵管理ID
        /// </summary>
        long EnemyIdentifier { get; }
    }
}
