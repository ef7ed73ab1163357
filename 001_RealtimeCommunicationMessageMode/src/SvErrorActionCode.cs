namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// NGの場合のクライアント側の処理種別
    /// </summary>
    [ProtoContract(Name = @"SvErrorActionCode")]
    public enum SvErrorActionCode
    {
        /// <summary>
        /// 何もしない(リクエスト失敗しても、処理を続ける)
        /// </summary>
        [ProtoEnum(Name = @"SvErrorActionNeglect", Value = 0)]
        SvErrorActionNeglect = 0,

        /// <summary>
        /// ポップアップのみ
        /// </summary>
        [ProtoEnum(Name = @"SvErrorActionPopupOnly", Value = 1)]
        SvErrorActionPopupOnly = 1,

        /// <summary>
        /// 再ログイン
        /// </summary>
        [ProtoEnum(Name = @"SvErrorActionRelogin", Value = 4)]
        SvErrorActionRelogin = 4,
    }
}
