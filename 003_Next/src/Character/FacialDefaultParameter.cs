/*
 * Asset storing, for each face part, its default state, its default blend and how strictly that
 * part is constrained.
 */
using UnityEngine;

using ConstraintType = Constant.FacialAnimation.ConstraintType;

namespace Next.Character
{
    public class FacialDefaultParameter : ScriptableObject
    {
        /// <summary>
        /// Default values for one face part. Reset returns it to state 0, blend 0 and the Normal
        /// constraint.
        /// </summary>
        [System.Serializable]
        public class Defaults
        {
            public int State;
            public float Blend;
            public ConstraintType Constraint;

            public void Reset()
            {
                State = 0;
                Blend = 0;
                Constraint = ConstraintType.Normal;
            }
        }

        public Defaults EyeRight;
        public Defaults EyeLeft;
        public Defaults EyeVertical;
        public Defaults EyeHorizontal;
        public Defaults EyeBrow;
        public Defaults Mouth;
        public Defaults Emotion;

        public void Reset()
        {
            // Reset replaces every part entry with a new object instead of editing the existing
            // ones, so references taken earlier keep their old values.
            EyeRight = new Defaults();
            EyeLeft = new Defaults();
            EyeVertical = new Defaults();
            EyeHorizontal = new Defaults();
            EyeBrow = new Defaults();
            Mouth = new Defaults();
            Emotion = new Defaults();

            EyeRight.Reset();
            EyeLeft.Reset();
            EyeVertical.Reset();
            EyeHorizontal.Reset();
            EyeBrow.Reset();
            Mouth.Reset();
            Emotion.Reset();
        }
    }
}
