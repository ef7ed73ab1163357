/*
 * Serializable group of facial keys that all start together after one shared delay.
 */
using System;
using System.Collections.Generic;

namespace Next.Character
{
    [Serializable]
    public class FacialAnimationTrack
    {
        public float Delay;
        public List<FacialAnimationKey> Keys = new List<FacialAnimationKey>();
    }
}
