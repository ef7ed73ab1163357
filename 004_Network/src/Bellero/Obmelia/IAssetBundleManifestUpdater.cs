/*
 * Coroutine that updates an AssetBundleManifest for a given Hash128 and CRC. It reports through an
 * IContinuation, and cancellation is optional.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace Bellero.Obmelia
{
  public interface IAssetBundleManifestUpdater
  {
    IEnumerator Updating(
      Hash128 hash,
      uint crc,
      IContinuation<AssetBundleManifest> continuation,
      ICancellation cancellation = null);
  }
}
