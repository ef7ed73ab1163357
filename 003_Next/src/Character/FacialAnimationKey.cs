/*
 * Serializable record of one facial change: which part, which state, the target blend and how long
 * the transition takes.
 */
using System;

using Parts = Constant.FacialAnimation.Parts;

namespace Next.Character
{
    [Serializable]
    public class FacialAnimationKey
    {
        public Parts Parts;
        public int State;
        public float Blend;
        public float Duration;
    }
}
