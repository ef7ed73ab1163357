namespace UnityLibs
{
    /// <summary>
    /// Column types of a Schema.
    /// </summary>
    public static class TYPE
    {
        public const string TEXT = Schema.Type_String;
    }
}
