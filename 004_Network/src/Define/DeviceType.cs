namespace Define
{
    /// <summary>
    /// The platform sent as device_type with every request.
    /// </summary>
    public enum DeviceType
    {
        Android,
    }
}
