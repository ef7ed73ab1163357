/*
 * Loads a Material by using its path as the asset bundle name and returns it through a promise;
 * load failures are reported to BattleStartup.OnError.
 */
#pragma warning disable 1570, 1584, 1591

using Bellero;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// マテリアルのFetcher
  /// </summary>
  public static class MaterialFetcher
  {
    /// <summary>
    /// マテリアルを取得する
    /// </summary>
    /// <param name="path">マテリアルのパス</param>
    /// <returns>取ってきたマテリアル</returns>
    public static Promise<Material> Fetch(string path)
    {
      AssetRequest request = new AssetRequest { AssetBundleName = path };

      return Takamagahara.assets.Fetch<Material>(request).
        Then((result) =>
          {
            return result;
          }
          ).Catch((reason) =>
            BattleStartup.OnError(reason)
          );
    }
  }
}
