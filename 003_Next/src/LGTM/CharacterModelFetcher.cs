/*
 * Assembles a battle character: loads or takes its armature from a pool, loads its animator
 * controller and skill clips, applies clip overrides and then initializes the model.
 * FetchUninitializedCharacterModel starts every load before chaining, so the downloads overlap. It
 * then waits for the character, then the controller, then all clip groups, in that order. Fetch
 * adds ModelInitializer.Initialize on top and, on failure, disposes the pooled entry before
 * reporting the error.
 */
#pragma warning disable 1570, 1584, 1591

using System;
using System.Collections.Generic;
using System.Linq;
using Next.Character;
using Bellero;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// キャラクターモデルのFetcher
  /// </summary>
  public static class CharacterModelFetcher
  {
    /// <summary>
    /// モデル情報をプールから取得もしくはダウンロード
    /// 実行結果のGameObjectをRenderProcessLoopを回して固定レートでアニメーションしていくように初期化する
    /// </summary>
    /// <param name="target">取得したArmatureをattachするGameObject</param>
    /// <param name="information">深いコピーをしたキャラクターモデルのパラメータ情報</param>
    /// <param name="controllerId">AnimatorController指定のためのID</param>
    /// <param name="animIds">差し替えるAnimationClip指定のIDリスト</param>
    /// <param name="isPooling">プールを使用するか</param>
    /// <param name="isPlayerSide">自分側のユニットか</param>
    /// <param name="isNpc">敵ユニットがNPCか</param>
    /// <returns>初期化後のGameObject</returns>
    public static Promise<GameObject> Fetch(
      GameObject target,
      Information information,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      long controllerId,
      Dictionary<string, string> animIds,
      bool isPooling,
      bool isPlayerSide,
      bool isNpc
    )
    {
      return FetchUninitializedCharacterModel(
        target,
        information,
        baseModelType,
        weaponType,
        controllerId,
        animIds,
        isPooling,
        isPlayerSide,
        isNpc
      ).Then(result =>
      {
        // マテリアルプロパティを再計算させる
        ModelInitializer.Initialize(result);
        return result;
      }
      ).Catch(reason =>
        {
          // The pooled object keyed by information.PoolingCharacterID is disposed, so a failed
          // load does not leave a half-built entry in the pool.
          PooledObjectInstantiator.Dispose(information.PoolingCharacterID);
          BattleStartup.OnError(reason);
        }
      );
    }

    /// <summary>
    /// キャラクターのArmatureをプールから取り出すか、ダウンロードしてくるか
    /// </summary>
    /// <param name="target">取得したArmatureをattachするGameObject</param>
    /// <param name="information">深いコピーをしたキャラクターモデルのパラメータ情報</param>
    /// <param name="isPooling">プールを使用するか</param>
    public static Promise<GameObject> FetchCharacter(
      GameObject target,
      Information information,
      bool isPooling
    )
    {
      // The loader component comes from the target itself, and loading happens through it.
      var loader = target.RequireComponent<CharacterLoader>();
      // Pooling is written onto the passed information, and it stays on only if requested and the
      // parent's lowercase name contains "unit"; for example, a parent named "PlayerUnit01" allows
      // pooling. A target without a parent throws here.
      information.IsPooling = isPooling && target.transform.parent.name.ToLower().Contains("unit");
      return loader.LoadFromPoolOrDownload(information).Then(result =>
        result
      ).Catch(onRejected =>
        BattleStartup.OnError(onRejected)
      );
    }

    /// <summary>
    /// RuntimeAnimatorControllerやAnimationClipのfetchも行いアニメーションの上書きを行った初期化前のキャラクターのGameObjectを取得
    /// </summary>
    /// <param name="target">取得したArmatureをattachするGameObject</param>
    /// <param name="information">深いコピーをしたキャラクターモデルのパラメータ情報</param>
    /// <param name="controllerId">AnimatorController指定のためのID</param>
    /// <param name="animIds">差し替えるAnimationClip指定のIDリスト</param>
    /// <param name="isPooling">プールを使用するか</param>
    /// <param name="isPlayerSide">自分側のユニットか</param>
    /// <param name="isNpc">敵ユニットがNPCか</param>
    /// <returns>初期化前のキャラクターのGameObject</returns>
    public static Promise<GameObject> FetchUninitializedCharacterModel(
      GameObject target,
      Information information,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      long controllerId,
      Dictionary<string, string> animIds,
      bool isPooling,
      bool isPlayerSide,
      bool isNpc
    )
    {
      // These three loads start here, before any of them finishes.
      var fetchedCharacter = FetchCharacter(
        target,
        information,
        isPooling
      );
      var fetchedRuntimeAnimatorController = RuntimeAnimatorControllerFetcher.Fetch(
        baseModelType,
        controllerId,
        weaponType,
        isPlayerSide,
        isNpc
      );
      // Only the dictionary values are used. The clip lists arrive in the order animIds is
      // enumerated, and that order decides which skill slots each group fills in Override.
      var fetchedAnimationClipsList = new List<Promise<List<AnimationClip>>>();

      foreach (var animId in animIds)
      {
        var fetchedAnimationClips = AnimationClipFetcher.Fetch(
          baseModelType,
          weaponType,
          animId.Value
        );
        fetchedAnimationClipsList.Add(fetchedAnimationClips);
      }
      return fetchedCharacter.Then(character =>
      {
        // This inner chain is returned, so the outer promise resolves with the character
        // only after the controller and clips are applied.
        return fetchedRuntimeAnimatorController.Then(runtimeAnimatorController =>
        {
          // The animator is found under target, so the loaded armature must already be attached
          // there.
          var animator = target.GetComponentInChildren<Animator>();
          animator.runtimeAnimatorController = runtimeAnimatorController;
          return Promise
            .All(fetchedAnimationClipsList)
            .Then<GameObject>(_animationClips =>
            {
            var animationClips = _animationClips.ToList();
            var animationClipsList = new List<List<AnimationClip>>();
            animationClipsList.AddRange(animationClips);
            // With no animIds the controller is left without clip overrides.
            if (animationClipsList.Count > 0)
            {
            AnimatorControllerCustomizer
              .Override(animator, baseModelType, weaponType, animationClipsList);
            }
            // Runs even without overrides, so the loaded controller's own skill clips still get
            // their last hit marked.
            AnimatorControllerCustomizer.InsertLastHitEvent(animator, baseModelType, weaponType);
            return character;
            }
            )
            .Catch(onRejected =>
              BattleStartup.OnError(onRejected)
            );
        }
        ).Catch(onRejected =>
          BattleStartup.OnError(onRejected)
        );
      }).Catch(onRejected =>
        BattleStartup.OnError(onRejected)
      );
    }
  }
}
