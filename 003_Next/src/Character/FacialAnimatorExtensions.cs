/*
 * Maps face parts to Animator state names, blend-parameter hashes and layers through constant
 * tables indexed by each part's integer value, so those tables must follow the enum's order. Also
 * sorts parts into eye-position and eye groups.
 */
using UnityEngine;

using Parts = Constant.FacialAnimation.Parts;

namespace Next.Character
{
    public static class FacialAnimatorExtensions
    {
        public static int GetAnimatiorStateNameHash(this Parts parts, int id)
        {
            return Animator.StringToHash(parts.GetAnimatorStateName(id));
        }

        public static string GetAnimatorStateName(this Parts parts, int id)
        {
            // Fills the part's state-name pattern with id. GetAnimatiorStateNameHash hashes this
            // same string, so the Animator state names must match the pattern.
            return string.Format(Constant.FacialAnimation.AnimatorStateNameFormats[(int)parts], id);
        }

        public static int GetAnimatorBlendParamHash(this Parts parts)
        {
            return Constant.FacialAnimation.AnimatorBlendParamHashes[(int)parts];
        }

        public static string GetAnimatorLayerName(this Parts parts)
        {
            return Constant.FacialAnimation.AnimatorLayerNames[(int)parts];
        }

        public static int GetLayerIndex(this FacialAnimator facialAnimator, Parts parts)
        {
            // Looks the layer up by name on every call. Animator.GetLayerIndex returns -1 when the
            // controller has no such layer.
            return facialAnimator.animator.GetLayerIndex(parts.GetAnimatorLayerName());
        }

        public static bool IsEyePositionParts(this Parts parts)
        {
            return parts == Parts.EyeHorizontal ||
                   parts == Parts.EyeVertical;
        }

        public static bool IsEyeParts(this Parts parts)
        {
            return parts == Parts.EyeLeft ||
                   parts == Parts.EyeRight;
        }
    }
}
