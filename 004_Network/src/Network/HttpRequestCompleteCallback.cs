namespace Network
{
    /// <summary>
    /// Called by a response once it has handled the reply; the request ends with it.
    /// </summary>
    public delegate void HttpRequestCompleteCallback();
}
