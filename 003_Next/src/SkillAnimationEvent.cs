/*
 * Finds animation events in a skill's animator controller and drives skill motion playback.
 * SetAnimationEvent pulls the OnAnimationEvent entry from a step-front clip and forwards it to a
 * listener with SendMessage. The play methods set the animator's integer TransType parameter and
 * start a state from normalized time 0. The Multiple path splits by transition type into helpers
 * that shift the parameter, and for numbered skills the state name, by the skill index.
 */
using UnityEngine;

using static Constant;
namespace Next
{
    // スキルモーションの再生と, それに伴うイベントの受け取りを行います.
    public static class SkillAnimationEvent
    {
        // アニメーションイベント用のパラメーター名
        public static readonly string TransParameterName = "TransType";

        public static void SetAnimationEvent(GameObject listener, RuntimeAnimatorController ctrl, Constant.AnimationTransType type, string animName)
        {
            // 再生クリップの選定
            foreach (var clip in ctrl.animationClips)
            {
                // アニメーション名でコンテインする.
                // コンバート先と比較する事.
                if (!clip.name.Contains(animName))
                    continue;

                // アニメーションイベントの取り出し.
                var animEvent = GetAnimationEvent(ctrl);
                // GetAnimationEvent searches the whole controller for a step-front clip, not the
                // clip just matched, so every matching clip gives the same result; a null result
                // means no message is sent.
                if (animEvent == null)
                    continue;

                // オブジェクトにメッセージを送る.
                listener.SendMessage(animEvent.functionName, animEvent.objectReferenceParameter);
                break;
            }
        }

        public static AnimationEvent GetAnimationEvent(RuntimeAnimatorController ctrl)
        {
            AnimationEvent animEvent = null;
            // step-frontの検索
            foreach (var clip in ctrl.animationClips)
            {
                // アニメーションの名前にstep-frontが含まれているか否かを判定.
                if (!clip.name.Contains("step-front"))
                    continue;

                // アニメーションイベントの格納.
                for (int i = 0; i < clip.events.Length; i++)
                {
                    // Only events whose function name contains OnAnimationEvent qualify. A
                    // step-front clip without one lets the search move on to later step-front
                    // clips, and null is returned if none has it.
                    if (!clip.events[i].functionName.Contains("OnAnimationEvent"))
                        continue;

                    animEvent = clip.events[i];
                    break;
                }

                // 代入されているならループ終了
                if (animEvent != null)
                    break;
            }

            return animEvent;
        }

        public static void PlayAnimation(CharacterCtrl skillPlayer, int animationCount, Constant.AnimationTransType transType)
        {
            // FirstStateTrans sets TransType 0 for a count above 1, else 1, and plays the
            // step-front state. SecondStateTrans sets 1 with the skill state, or 0 with the
            // second-skill state. Any other type sets 0 and picks the skill or second-skill state
            // the same way. A count of 0 or less takes the single-animation branch.
            switch (transType)
            {
                case Constant.AnimationTransType.FirstStateTrans:
                    if (animationCount > 1)
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 0);
                    else
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 1);
                    skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimStepFront, 0);
                    break;

                case Constant.AnimationTransType.SecondStateTrans:
                    if (animationCount > 1)
                    {
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 1);
                        skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimSkill, 0);
                    }
                    else
                    {
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 0);
                        skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimSecondSkill, 0);
                    }
                    break;

                default:
                    if (animationCount > 1)
                    {
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 0);
                        skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimSkill, 0);
                    }
                    else
                    {
                        skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, 0);
                        skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimSecondSkill, 0);
                    }
                    break;
            }
        }

        public static void PlayAnimationMultiple(CharacterCtrl skillPlayer, int animationCount, Constant.AnimationTransType transType, int index, bool multiple)
        {
            // Only FirstStateTrans, SecondStateTrans and None are handled; any other value plays
            // nothing, unlike the default branch of PlayAnimation.
            switch (transType)
            {
                // ステートを遷移させる場合は, 遷移されるアニメーションを考慮して実行されている番号を入れ替え,再生させるアニメーションを決定する.
                case Constant.AnimationTransType.FirstStateTrans:
                    PlayFirstStateAnimation(skillPlayer, animationCount, transType, index);
                    break;

                // ステートを遷移させる場合は, 遷移されるアニメーションを考慮して実行されている番号を入れ替え,再生させるアニメーションを決定する.
                case Constant.AnimationTransType.SecondStateTrans:
                    PlaySecondStateAnimation(skillPlayer, animationCount, transType, index, multiple);
                    break;

                // デフォルトの処理を行う.
                case Constant.AnimationTransType.None:
                    PlayDefaultStateAnimation(skillPlayer, animationCount, transType, index, multiple);
                    break;
            }
        }

        /// <summary>
        /// 一つ目のステートのアニメーションを再生する.
        /// </summary>
        public static void PlayFirstStateAnimation(CharacterCtrl skillPlayer, int animationCount, Constant.AnimationTransType transType, int index)
        {
            // 実行される番号を入れ替えてスキルのモーション再生.
            if (animationCount > 1)
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index);
            else
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index + 1);

            // With index 0 this matches the first-state case of PlayAnimation: TransType 0 for
            // several animations and 1 for one, and each higher index shifts the value up by one.
            skillPlayer.AnimCtrl.PlayNormalizedTime(Constant.AnimStepFront, 0);
        }

        /// <summary>
        /// 二つ目のステートのアニメーションを再生する.
        /// </summary>
        public static void PlaySecondStateAnimation(CharacterCtrl skillPlayer, int animationCount, Constant.AnimationTransType transType, int index, bool isMultiple)
        {
            // 実行される番号を入れ替えてスキルのモーション再生.
            if (animationCount > 1)
            {
                // Several animations set TransType one past the index, while a single animation
                // sets it to the index. For index 0 without isMultiple, this matches the
                // second-state case of PlayAnimation.
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index + 1);
                var animationName = isMultiple ? Constant.AnimSkillTemplate : Constant.AnimSkill;
                // Example: isMultiple with index 2 plays the template name with suffix 02; without
                // isMultiple the index does not change the state name.
                skillPlayer.AnimCtrl.PlayNormalizedTime(ConvertSkillAnimationName(animationName, index, isMultiple), 0);
            }
            else
            {
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index);
                var animationName = isMultiple ? Constant.AnimSkillTemplate : Constant.AnimSecondSkill;
                skillPlayer.AnimCtrl.PlayNormalizedTime(ConvertSkillAnimationName(animationName, index, isMultiple), 0);
            }
        }

        public static void PlayDefaultStateAnimation(CharacterCtrl skillPlayer, int animationCount, Constant.AnimationTransType transType, int index, bool isMultiple)
        {
            if (animationCount > 1)
            {
                // Unlike the second-state helper, TransType equals the index in both branches.
                // Only the single-animation branch numbers the state one past the index, so index
                // 2 with isMultiple plays the template with suffix 03.
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index);
                var animationName = isMultiple ? Constant.AnimSkillTemplate : Constant.AnimSkill;
                skillPlayer.AnimCtrl.PlayNormalizedTime(ConvertSkillAnimationName(animationName, index, isMultiple), 0);
            }
            else
            {
                skillPlayer.AnimCtrl.MyAnimator.SetInteger(TransParameterName, index);
                var animationName = isMultiple ? Constant.AnimSkillTemplate : Constant.AnimSecondSkill;
                skillPlayer.AnimCtrl.PlayNormalizedTime(ConvertSkillAnimationName(animationName, index + 1, isMultiple), 0);
            }
        }

        public static string ConvertSkillAnimationName(string baseName, int skillIndex, bool isMultiple)
        {
            // D2 pads to at least two digits, so 3 becomes 03 and 12 stays 12.
            if (isMultiple)
                return baseName + skillIndex.ToString("D2");
            return baseName;
        }
    }
}
