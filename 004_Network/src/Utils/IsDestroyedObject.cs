namespace Utils.IsDestroyedObject
{
    /// <summary>
    /// The destroyed-object check for the files that import it as the namespace
    /// Utils.IsDestroyedObject. Generic, so that a file importing both this namespace and Utils
    /// resolves x.IsDestroyedObject() to this one instead of finding two equal candidates.
    /// </summary>
    public static class IsDestroyedObjectExtensions
    {
        public static bool IsDestroyedObject<T>(this T target)
        {
            return Methods.IsDestroyedObject(target);
        }
    }
}
