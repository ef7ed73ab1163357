/*
 * Loads RuntimeAnimatorController assets from the shared asset service, either by explicit path or
 * by a path built from model, controller and weapon numbers. The numeric overload picks the battle
 * or the enemy format, formats the path and hands it to the path overload, which reports failures
 * to BattleStartup.OnError.
 */
#pragma warning disable 1570, 1584, 1591

using Bellero;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// RuntimeAnimatorControllerのFetcher
  /// </summary>
  public static class RuntimeAnimatorControllerFetcher
  {
    /// <summary>
    /// Base model 1, controller 25 and weapon 3 give
    /// "AnimationController/Battle/ctr_battle_01_0025_03_00".
    /// </summary>
    public static readonly string AssetPathFormat =
      "AnimationController/Battle/ctr_battle_{0:D2}_{1:D4}_{2:D2}_00";

    /// <summary>
    /// The same values give "AnimationController/Enemy/ctl_enemy_01_0025_03", without the trailing
    /// "_00".
    /// </summary>
    public static readonly string EnemyAssetPathFormat =
      "AnimationController/Enemy/ctl_enemy_{0:D2}_{1:D4}_{2:D2}";

    /// <summary>
    /// RuntimeAnimatorController取ってくる
    /// </summary>
    /// <param name="path">RuntimeAnimatorコントローラーのパス</param>
    /// <returns>取ってきたRuntimeAnimatorController</returns>
    public static Promise<RuntimeAnimatorController> Fetch(string path)
    {
      AssetRequest request = new AssetRequest { AssetBundleName = path };

      return Takamagahara.assets.Fetch<RuntimeAnimatorController>(request)
        .Then((result) =>
        {
          return result;
        }
        ).Catch((reason) =>
          BattleStartup.OnError(reason)
        );
    }

    /// <summary>
    /// RuntimeAnimatorController取ってくる
    /// </summary>
    /// <param name="baseModelType">BaseModelTypeコントローラー選択のためBaseModelTypeを指定</param>
    /// <param name="controllerId">AnimatorController指定のためのID</param>
    /// <param name="weaponType">コントローラー選択のためweaponTypeを指定</param>
    /// <returns>取ってきたRuntimeAnimatorController</returns>
    public static Promise<RuntimeAnimatorController> Fetch(
      Constant.BaseModelType baseModelType,
      long controllerId,
      Constant.WeaponType weaponType,
      bool isPlayerSide,
      bool isNpc
      )
    {
      var assetPathFormat = AssetPathFormat;
      // The enemy format is used only for a unit that is both off the player side and an NPC;
      // every other combination uses the battle format.
      if (!isPlayerSide && isNpc)
      {
        assetPathFormat = EnemyAssetPathFormat;
      }
      var path = string.Format(
        assetPathFormat,
        (int)baseModelType,
        (int)controllerId,
        (int)weaponType
      );

      return Fetch(path);
    }
  }
}
