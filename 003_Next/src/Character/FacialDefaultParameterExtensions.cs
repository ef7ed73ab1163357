/*
 * Reads per-part defaults out of a FacialDefaultParameter and derives keys and blend limits from
 * them. Every accessor goes through GetDefaults, which maps a part to its field. MakeDefaultKeys
 * builds the reset pose, and GetBlend rounds stored blends down to one decimal.
 * GetLimitedBlendValue, together with CalcLimitedValue, keeps a requested blend from crossing the
 * default blend for Limited parts.
 */
using System.Collections.Generic;
using UnityEngine;

using Parts = Constant.FacialAnimation.Parts;
using ConstraintType = Constant.FacialAnimation.ConstraintType;

namespace Next.Character
{
    public static class FacialDefaultParameterExtensions
    {
        public static IEnumerable<FacialAnimationKey> MakeDefaultKeys(this FacialDefaultParameter parameter, float duration = 0.0f)
        {
            var list = new List<FacialAnimationKey>();

            // Builds one key per enum value. Eye-position parts are reset to blend 0 instead of
            // their stored blend.
            foreach (Parts parts in System.Enum.GetValues(typeof(Parts)))
            {
                list.Add(new FacialAnimationKey()
                {
                    Parts = parts,
                    State = parameter.GetState(parts),
                    Blend = parts.IsEyePositionParts() == false ? parameter.GetBlend(parts) : 0.0f,
                    Duration = duration
                });
            }

            list.TrimExcess();

            return list;
        }

        public static int GetState(this FacialDefaultParameter parameter, Parts parts)
        {
            return parameter.GetDefaults(parts).State;
        }

        public static float GetBlend(this FacialDefaultParameter parameter, Parts parts)
        {
            // Rounds down to one decimal. Because Floor moves toward negative infinity, 0.37 gives
            // 0.3 and -0.25 gives -0.3.
            return Mathf.Floor(parameter.GetDefaults(parts).Blend * 10.0f) * 0.1f;
        }

        public static ConstraintType GetConstraintType(this FacialDefaultParameter parameter, Parts parts)
        {
            return parameter.GetDefaults(parts).Constraint;
        }

        private static FacialDefaultParameter.Defaults GetDefaults(this FacialDefaultParameter parameter, Parts parts)
        {
            switch (parts)
            {
                case Parts.EyeRight: return parameter.EyeRight;
                case Parts.EyeLeft: return parameter.EyeLeft;
                case Parts.EyeVertical: return parameter.EyeVertical;
                case Parts.EyeHorizontal: return parameter.EyeHorizontal;
                case Parts.EyeBrow: return parameter.EyeBrow;
                case Parts.Mouth: return parameter.Mouth;
                case Parts.Emotion: return parameter.Emotion;
            }

            // A part matched by no case gets a fresh Defaults that is not stored anywhere, so any
            // change made to it is lost.
            return new FacialDefaultParameter.Defaults();
        }

        public static bool IsConstraint(this FacialDefaultParameter parameter, Parts parts)
        {
            return parameter.GetConstraintType(parts) == ConstraintType.Constraint;
        }

        public static bool IsLimitedConstraint(this FacialDefaultParameter parameter, Parts parts)
        {
            return parameter.GetConstraintType(parts) == ConstraintType.Limited;
        }

        public static bool IsNotConstraint(this FacialDefaultParameter parameter, Parts parts)
        {
            return parameter.GetConstraintType(parts) == ConstraintType.Normal;
        }

        public static float GetLimitedBlendValue(this FacialDefaultParameter parameter, Parts parts, float from, float to)
        {
            var limit = parameter.GetBlend(parts);

            // Eye-position blends can be negative, so a negative target is limited by the mirrored
            // limit. Example: with limit 0.3, moving from 0 toward -0.5 stops at -0.3.
            if (parts.IsEyePositionParts() == true && to < 0.0f)
            {
                return CalcLimitedValue(from, to, -limit);
            }
            else
            {
                return CalcLimitedValue(from, to, limit);
            }
        }

        /// <summary>
        /// Stops at limit only when moving from from to to would cross it. Example: from 0 to 0.8
        /// with limit 0.5 gives 0.5. From 0.6 to 0.8 gives 0.8, because the start is already past
        /// the limit. A value that starts exactly on the limit may leave it freely.
        /// </summary>
        private static float CalcLimitedValue(float from, float to, float limit)
        {
            if (to == limit)
            {
                return limit;
            }
            else if (from == limit)
            {
                return to;
            }
            else if (from < limit && limit < to)
            {
                return limit;
            }
            else if (to < limit && limit < from)
            {
                return limit;
            }
            else
            {
                return to;
            }
        }
    }
}
