/*
 * Replaces skill animation clips on an Animator at runtime and marks the last hit event of skill
 * clips. Each Override wraps the animator's current controller in a new
 * AnimatorOverrideController, matches the original clip names against names built from a template
 * and a running index, and then installs the wrapper on the animator. Each inner list of clips is
 * one group, and the group's position in the outer list decides which clip slots it fills.
 * InsertLastHitEvent reads the animator's current controller, so calling it after Override makes
 * it inspect the replacement clips.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace Next.LGTM
{
  /// <summary>
  /// アニメーションクリップを差し替える機能
  /// </summary>
  public static class AnimatorControllerCustomizer
  {
    /// <summary>
    /// アニメーションクリップを強引に差し替える
    /// なお呼び出す時間(PlayerLifeCycleで呼び出された場合)によっては効果がない
    /// </summary>
    /// <param name="target">アニメーター</param>
    /// <param name="baseModelType">BaseModelType</param>
    /// <param name="weaponType">weaponType</param>
    /// <param name="animationClips">差し替えるアニメーションクリップ</param>
    public static void Override(
      Animator target,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType,
      List<List<AnimationClip>> animationClips
    )
    {
      // An empty list leaves the animator's controller untouched.
      if (animationClips.Count == 0) {
        return;
      }
      var animatorOverrideController = new AnimatorOverrideController();
      animatorOverrideController.runtimeAnimatorController = target.runtimeAnimatorController;

      // The edited pairs only take effect once they are assigned back through the clips property
      // below.
      var clipPairs = animatorOverrideController.clips;
      var index = 0;
      foreach (var animationClip in animationClips)
      {
        // Group 0 targets indices 0 and 1, group 1 targets S and S+1, where S is
        // SecondSkillAnimationIndex, and so on.
        var firstTargetClipName = string.Format(
          Constant.SkillAnimationClipNameTemplate,
          (int)baseModelType,
          (int)weaponType,
          index
        );
        // An empty inner list throws here.
        var firstOverrideClip = animationClip[0];
        var lastTargetClipName = string.Format(
          Constant.SkillAnimationClipNameTemplate,
          (int)baseModelType,
          (int)weaponType,
          index + 1
        );
        // A group of one clip uses it for both slots; a group of three or more uses its second
        // clip, and later clips are ignored.
        var lastOverrideClip = animationClip[Mathf.Min(1, animationClip.Count - 1)];
        for (var i = 0; i < clipPairs.Length; i++)
        {
          var clipPair = clipPairs[i];
          var clipPairOriginalClipName = clipPair.originalClip.name;
          // Both names drop their first 10 characters before comparing, so the leading part of the
          // name is not matched; a name shorter than 10 characters throws
          // ArgumentOutOfRangeException.
          var originalClipName1 = clipPairOriginalClipName.Substring(10);
          // Contains rather than equality, so every original clip whose trimmed name includes the
          // target gets the override; because of the else, a name matching both targets receives
          // only the first clip.
          if (originalClipName1.Contains(firstTargetClipName.Substring(10)))
          {
            clipPair.overrideClip = firstOverrideClip;
          }
          else
          {
            var originalClipName2 = clipPairOriginalClipName.Substring(10);
            if (originalClipName2.Contains(lastTargetClipName.Substring(10)))
            {
              clipPair.overrideClip = lastOverrideClip;
            }
          }
        }
        // The stride is applied per group, so it must exceed 1 or one group's second slot would
        // collide with the next group's first.
        index += Constant.SecondSkillAnimationIndex;
      }
      animatorOverrideController.clips = clipPairs;
      target.runtimeAnimatorController = animatorOverrideController;
    }

    /// <summary>
    /// アニメーションクリップを強引に差し替える
    /// なお呼び出す時間(PlayerLifeCycleで呼び出された場合)によっては効果がない
    /// </summary>
    /// <param name="target">アニメーター</param>
    /// <param name="baseModelType">BaseModelType</param>
    /// <param name="animationClips">差し替えるアニメーションクリップ</param>
    public static void Override(
      Animator target,
      Constant.BaseModelType baseModelType,
      List<List<AnimationClip>> animationClips
    )
    {
      if (animationClips.Count == 0) {
        return;
      }
      // Unlike the player version, this one matches untrimmed names and uses only the first clip
      // of each group.
      var animatorOverrideController = new AnimatorOverrideController();
      animatorOverrideController.runtimeAnimatorController = target.runtimeAnimatorController;

      var clipPairs = animatorOverrideController.clips;

      var index = 0;
      foreach (var animationClip in animationClips)
      {
        var targetClipName = string.Format(
          Constant.MonsterSkillAnimationClipNameTemplate,
          0,
          index
        );
        var overrideClip = animationClip[0];
        for (var i = 0; i < clipPairs.Length; i++)
        {
          var clipPair = clipPairs[i];
          var originalClipName = clipPair.originalClip.name;
          if (originalClipName.Contains(targetClipName))
          {
            clipPair.overrideClip = overrideClip;
          }
        }
        index += Constant.SecondSkillAnimationIndex;
      }
      animatorOverrideController.clips = clipPairs;
      target.runtimeAnimatorController = animatorOverrideController;
    }

    /// <summary>
    /// スキルアニメーションの最後のヒットイベントに最終ヒットの印を付ける
    /// </summary>
    /// <param name="target">アニメーター</param>
    /// <param name="baseModelType">BaseModelType</param>
    /// <param name="weaponType">weaponType</param>
    public static void InsertLastHitEvent(
      Animator target,
      Constant.BaseModelType baseModelType,
      Constant.WeaponType weaponType
    )
    {
      // The template is formatted without a clip number, so every skill clip of this model and
      // weapon matches.
      var animationClips = target.runtimeAnimatorController.animationClips;
      var targetClipName = string.Format(
        Constant.SkillAnimationClipNameWithoutNumber,
        (int)baseModelType,
        (int)weaponType
      );
      // Takes each matching clip's last event whose object parameter is an AnimationEventParameter
      // with a non-null hitEventParameter; clips without such an event drop out. The query runs
      // lazily inside the foreach.
      var hitAnimationEventParameters = animationClips
        .Where(x => x.name.Contains(targetClipName))
        .Select(x => x.events
          .Select(y => y.objectReferenceParameter)
          .OfType<AnimationEventParameter>()
          .Select(y => y.hitEventParameter)
          .LastOrDefault(y => y != null)
        )
        .Where(x => x != null);

      foreach (var hitAnimationEventParameter in hitAnimationEventParameters)
      {
        // The flag is set on the object the event refers to, so every clip or event that shares
        // that object sees the change.
        hitAnimationEventParameter.isLastHit = true;
      }
    }
  }
}
