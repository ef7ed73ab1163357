using System;
using System.Collections;

namespace Bellero.Obmelia.Defaults
{
    /// <summary>
    /// Resolves a bundle name by combining it with a base URI. The routine finishes before its
    /// first MoveNext returns false.
    /// </summary>
    public sealed class AssetBundleUrlResolver : IUrlResolver
    {
        private readonly Uri baseUri;

        public AssetBundleUrlResolver(Uri baseUri)
        {
            this.baseUri = baseUri;
        }

        IEnumerator IUrlResolver.Resolving(string assetBundleName, IContinuation<Uri> continuation, ICancellation cancellation)
        {
            if (cancellation != null && cancellation.IsCancellationRequested)
            {
                continuation.Cancel();
            }
            else
            {
                // This uses relative URI combination. When the base does not end in a slash, its
                // last path segment is replaced by the name instead of having the name appended.
                continuation.Success(new Uri(baseUri, assetBundleName));
            }
            yield break;
        }
    }
}
