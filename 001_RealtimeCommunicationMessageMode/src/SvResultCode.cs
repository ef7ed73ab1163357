namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// OKまたはNGを表す列挙型
    /// </summary>
    [ProtoContract(Name = @"SvResultCode")]
    public enum SvResultCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        [ProtoEnum(Name = @"SvResultCodeSuccess", Value = 0)]
        SvResultCodeSuccess = 0,

        /// <summary>
        /// サーバー内で問題が発生した
        /// </summary>
        [ProtoEnum(Name = @"SvResultCodeInternalError", Value = 1)]
        SvResultCodeInternalError = 1,

        /// <summary>
        /// メッセージ禁止
        /// </summary>
        [ProtoEnum(Name = @"SvResultCodeProhibitionMessage", Value = 2)]
        SvResultCodeProhibitionMessage = 2,
    }
}
