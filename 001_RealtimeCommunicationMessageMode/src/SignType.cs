namespace RealtimeCommunication.MessageModels
{
    using ProtoBuf;

    /// <summary>
    /// 符号
    /// </summary>
    [ProtoContract(Name = @"SignType")]
    public enum SignType
    {
        /// <summary>
        /// 正
        /// </summary>
        [ProtoEnum(Name = @"SignTypePositive", Value = 0)]
        SignTypePositive = 0,

        /// <summary>
        /// 負
        /// </summary>
        [ProtoEnum(Name = @"SignTypeNegative", Value = 1)]
        SignTypeNegative = 1,
    }
}
