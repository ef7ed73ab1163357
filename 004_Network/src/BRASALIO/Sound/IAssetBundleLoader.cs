/*
 * Coroutine contract for loading a named asset bundle, given continuation and cancellation
 * objects.
 */
namespace BRASALIO.Sound
{
    using System;
    using System.Collections;
    using Bellero.Obmelia;

    public interface IAssetBundleLoader<T>
    {
        IEnumerator Loading(String assetBundleName, IContinuation<T> continuation, ICancellation cancellation);
    }
}
