/*
 * Loads an enemy model, its animator controller, its material and optional skill clips, and
 * assembles them into an active instance. Asset paths come from fixed directories and zero-padded
 * name formats. The model, controller and material loads start together. The chain then
 * instantiates the model under the parent, sets the controller, applies clip overrides only when
 * clips were requested, and puts the material on every skinned mesh before activating the
 * instance. Fetch then runs ModelInitializer.Initialize on the result.
 */
#pragma warning disable 1570, 1584, 1591

using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// モンスターモデルのFetcher
  /// </summary>
  public static class EnemyModelFetcher
  {
    public static readonly string ModelAssetDirectoryPath = "Model/04_Enemy";
    public static readonly string MaterialAssetDirectoryPath = "Material/04_Enemy";
    public static readonly string AnimatorControllerAssetDirectoryPath = "AnimationController/Enemy";
    /// <summary>
    /// {0:D4} pads to four digits; for example, model 12 gives "mdl_04_00_00_0012".
    /// </summary>
    public static readonly string ModelAssetNameFormat = "mdl_04_00_00_{0:D4}";
    /// <summary>
    /// Model 12 with material 3 gives "mat_04_00_00_0012_03_d".
    /// </summary>
    public static readonly string MaterialAssetNameFormat = "mat_04_00_00_{0:D4}_{1:D2}_d";
    public static readonly string AnimatorControllerAssetNameFormat = "ctl_enemy_04_{0:D4}_00";
    /// <summary>
    /// Applied as the local rotation after parenting: -90 degrees about the X axis.
    /// </summary>
    public static readonly Quaternion InitialRotation = Quaternion.Euler(-90, 0, 0);

    /// <summary>
    /// モンスターモデル情報を取ってくる
    /// 実行結果のGameObjectをRenderProcessLoopを回して固定レートでアニメーションしていくように初期化する
    /// </summary>
    /// <param name="parent">取得したArmatureをattachするGameObject</param>
    /// <param name="modelId">モデルID</param>
    /// <param name="materialId">マテリアルID</param>
    /// <param name="controllerId">AnimatorController指定のためのID</param>
    /// <param name="animIds">差し替えるAnimationClip指定のIDリスト</param>
    /// <returns>初期化後のGameObject</returns>
    public static Promise<GameObject> Fetch(
      Transform parent,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      long modelId,
      long materialId,
      long controllerId,
      Dictionary<string, string> animIds
    )
    {
      return FetchUninitializedCharacterModel(
        parent,
        baseModelType,
        weaponType,
        modelId,
        materialId,
        controllerId,
        animIds
      ).Then(result =>
      {
        // マテリアルプロパティを再計算させる
        ModelInitializer.Initialize(result);
        return result;
        }
      ).Catch(reason =>
        BattleStartup.OnError(reason)
      );
    }

    /// <summary>
    /// RuntimeAnimatorControllerやAnimationClipのfetchも行いアニメーションの上書きを行った初期化前のモンスターのGameObjectを取得
    /// </summary>
    /// <param name="modelId">モデルID</param>
    /// <param name="materialId">マテリアルID</param>
    /// <param name="controllerId">AnimatorController指定のためのID</param>
    /// <param name="animIds">差し替えるAnimationClip指定のIDリスト</param>
    /// <returns>初期化前のモンスターのGameObject</returns>
    public static Promise<GameObject> FetchUninitializedCharacterModel(
      Transform parent,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      long modelId,
      long materialId,
      long controllerId,
      Dictionary<string, string> animIds
    )
    {
      // Controller 7 gives "AnimationController/Enemy/ctl_enemy_04_0007_00".
      var modelPath = $"{ModelAssetDirectoryPath}/" + string.Format(ModelAssetNameFormat, modelId);
      var animatorControllerPath = $"{AnimatorControllerAssetDirectoryPath}/" + string.Format(AnimatorControllerAssetNameFormat, controllerId);
      var materialPath = $"{MaterialAssetDirectoryPath}/" + string.Format(MaterialAssetNameFormat, modelId, materialId);
      var fetchedModel = FetchModel(modelPath);
      var fetchedAnimatorController = RuntimeAnimatorControllerFetcher.Fetch(animatorControllerPath);
      var fetchedMaterial = MaterialFetcher.Fetch(materialPath);
      var fetchedAnimationClipsList = new List<Promise<List<AnimationClip>>>();

      // Clip loading is skipped when the only entry has the value "0", and an empty dictionary
      // loads nothing either. With {"a":"0","b":"5"}, both IDs are loaded, including 0.
      if (animIds.Count != 1 || !animIds.ContainsValue("0"))
      {
        foreach (var animId in animIds)
        {
          // weaponType is not used for enemy clips.
          var fetchedAnimationClips = AnimationClipFetcher.Fetch(
            baseModelType,
            animId.Value
          );
          fetchedAnimationClipsList.Add(fetchedAnimationClips);
        }
      }
      return fetchedModel.Then(model =>
      {
        // The loaded asset is cloned, so later changes touch only the instance.
        var instance = UnityEngine.Object.Instantiate(model);
        var transform = instance.transform;

        // worldPositionStays is false, so the model keeps its local position and scale under the
        // parent.
        transform.SetParent(parent, false);

        transform.localRotation = InitialRotation;
        return fetchedAnimatorController.Then(animatorController =>
        {
          // GetComponent searches only the root, so the model's Animator must sit on the root
          // object.
          var animator = instance.GetComponent<Animator>();
          animator.runtimeAnimatorController = animatorController;
          if (fetchedAnimationClipsList.Count == 0) {
            return fetchedMaterial.Then(material =>
            {
              // Passing true includes inactive children, so renderers under disabled objects also
              // get the material.
              var skinnedMeshRenderers = instance.GetComponentsInChildren<SkinnedMeshRenderer>(true);

              foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
              {
                skinnedMeshRenderer.material = material;
              }
              // The instance is activated only after the material is assigned.
              instance.SetActive(true);
              return instance;
            }
            );
          }
          return Promise
            .All(fetchedAnimationClipsList)
            .Then<GameObject>(_animationClips =>
            {
            var animationClips = _animationClips.ToList();
            var animationClipsList = new List<List<AnimationClip>>();
            animationClipsList.AddRange(animationClips);
            // This runs before the material is applied, so activation below happens with the
            // overrides in place.
            AnimatorControllerCustomizer
              .Override(
                animator,
                baseModelType,
                animationClipsList
              );
            return fetchedMaterial.Then(material =>
            {
              var skinnedMeshRenderers = instance.GetComponentsInChildren<SkinnedMeshRenderer>(true);

              foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
              {
                skinnedMeshRenderer.material = material;
              }
              instance.SetActive(true);
              return instance;
            });
          }
          );
        }
        );
      }
      );
    }

    /// <summary>
    /// モデル情報を取ってくる
    /// </summary>
    /// <param name="path">モデルのパス</param>
    /// <returns>取ってきたモデル</returns>
    public static Promise<GameObject> FetchModel(string path)
    {
      // The model path is used as the asset bundle name, and failures go to BattleStartup.OnError.
      AssetRequest request = new AssetRequest { AssetBundleName = path };

      return Takamagahara.assets.Fetch<GameObject>(request)
       .Then((result) =>
       {
         return result;
       }
       ).Catch((reason) =>
         BattleStartup.OnError(reason)
       );
    }
  }
}
