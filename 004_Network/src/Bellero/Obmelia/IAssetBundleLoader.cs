/*
 * Coroutine that loads a Unity AssetBundle from a Uri with a Hash128 and CRC. It reports through
 * an IContinuation and can take an optional ICancellation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace Bellero.Obmelia
{
  public interface IAssetBundleLoader
  {
    IEnumerator Loading(
      Uri url,
      Hash128 hash,
      uint crc,
      IContinuation<AssetBundle> continuation,
      ICancellation cancellation = null);
  }
}
