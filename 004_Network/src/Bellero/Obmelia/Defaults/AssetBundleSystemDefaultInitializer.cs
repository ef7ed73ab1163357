/*
 * Puts the default strategies into an AssetBundleSystem. The system and the manifest updater share
 * one URL resolver. Bundles go through the cached loader, while the manifest bundle goes through
 * the plain WWW loader, outside Unity's cache. The asset fetcher's request sender is set as well,
 * and reading Takamagahara.assets creates the hub object and fetcher if they do not exist yet.
 */
using System;

namespace Bellero.Obmelia.Defaults
{
    public static class AssetBundleSystemDefaultInitializer
    {
        public static void Initialize(this AssetBundleSystem assetBundles, Uri baseUrl, string assetBundleManifestName)
        {
            assetBundles.UrlResolver = new AssetBundleUrlResolver(baseUrl);
            assetBundles.Loader = new CachedAssetBundleLoader();
            assetBundles.AssetBundleManifestUpdater = new AssetBundleManifestUpdater(assetBundleManifestName)
            {
                UrlResolver = assetBundles.UrlResolver,
                Loader = new AssetBundleLoader(),
            };
            Takamagahara.assets.RequestSender = new AssetRequestSender();
        }
    }
}
