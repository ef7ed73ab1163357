/*
 * Builds asset paths for skill animation clips from comma-separated ID strings and loads each clip
 * through the shared asset service. Both list overloads split the ID string, format one path per
 * ID and call the single-path Fetch for each. They then join the per-clip promises with
 * Promise.All and turn the result into a List. Load failures in the single-path Fetch are routed
 * to BattleStartup.OnError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// アニメーションクリップのFetcher
  /// </summary>
  public static class AnimationClipFetcher
  {
    /// <summary>
    /// The player overload indexes this array with (int)baseModelType, so only values 0 and 1 have
    /// a format; any other value throws IndexOutOfRangeException.
    /// </summary>
    public static readonly string[] AssetPathFormats =
    {
      $"Animation/00_Man/Skill/{Constant.SkillAnimationClipNameTemplate}",
      $"Animation/01_Woman/Skill/{Constant.SkillAnimationClipNameTemplate}"
    };

    public static readonly string EnemiesAssetPathFormats =
      $"Animation/04_Enemy/Skill/{Constant.MonsterSkillAnimationClipNameTemplate}";

    /// <summary>
    /// アニメーションクリップを取得する
    /// </summary>
    /// <param name="path">アニメーションクリップのパス</param>
    /// <returns>取ってきたアニメーションクリップ</returns>
    public static Promise<AnimationClip> Fetch(string path)
    {
      // The formatted path is used directly as the asset bundle name.
      AssetRequest request = new AssetRequest { AssetBundleName = path };

      return Takamagahara.assets.Fetch<AnimationClip>(request).
        Then((result) =>
          {
            return result;
          }
          ).Catch((reason) =>
            BattleStartup.OnError(reason)
          );
    }

    /// <summary>
    /// アニメーションクリップリストを取得する
    /// </summary>
    /// <param name="baseModelType">BaseModelType</param>
    /// <param name="weaponType">weaponType</param>
    /// <param name="sequencedAnimId">AnimId文字列(Deflg)</param>
    /// <returns>取ってきたアニメーションクリップリスト</returns>
    public static Promise<List<AnimationClip>> Fetch(
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      string sequencedAnimId
    )
    {
      // An empty string splits into one empty entry, so int.Parse below throws FormatException;
      // every entry must be an integer, for example "3,5" gives two clip loads.
      var animations = sequencedAnimId.Split(',');
      var format = AssetPathFormats[(int)baseModelType];
      return Promise
        .All(animations.Select(animId =>
          {
            // Arguments are the base model, weapon and animation ID, in that order, so the
            // template's placeholders must follow this order.
            var path = string.Format(
              format,
              (int)baseModelType,
              (int)weaponType,
              int.Parse(animId)
            );
            return Fetch(path);
          }
        ))
        .Then(result =>
        {
          return result.ToList();
        }
        );
    }

    /// <summary>
    /// アニメーションクリップリストを取得する
    /// </summary>
    /// <param name="baseModelType">BaseModelType</param>
    /// <param name="sequencedAnimId">AnimId文字列(Deflg)</param>
    /// <returns>取ってきたアニメーションクリップリスト</returns>
    public static Promise<List<AnimationClip>> Fetch(
      Constant.BaseModelType baseModelType,
      string sequencedAnimId
    )
    {
      // The enemy variant ignores baseModelType and always uses the single enemy format.
      var animations = sequencedAnimId.Split(',');
      var format = EnemiesAssetPathFormats;
      return Promise
        .All(animations.Select(animId =>
          {
            // The animation ID fills the first placeholder and a fixed 0 the second;
            // AnimatorControllerCustomizer builds its enemy target names with the same two values
            // in the opposite order.
            var path = string.Format(
              format,
              int.Parse(animId),
              0
            );
            return Fetch(path);
          }
        ))
        .Then(result =>
        {
          return result.ToList();
        }
        );
    }
  }
}
