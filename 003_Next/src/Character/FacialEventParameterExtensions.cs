/*
 * Derives timing figures from facial tracks and converts times by a FacialAnimator's time scale.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace Next.Character
{
    public static class FacialEventParameterExtensions
    {
        public static float GetFirstTime(this FacialEventParameter parameter)
        {
            return parameter.Tracks.GetFirstTime();
        }

        public static float GetFirstTime(this IEnumerable<FacialAnimationTrack> tracks)
        {
            // Returns the smallest sum of a track's delay and its shortest key duration.
            // Enumerable.Min throws on an empty track list or on a track with no keys.
            return tracks.Min(t => t.Delay + t.Keys.Min(k => k.Duration));
        }

        public static float GetLastTime(this FacialEventParameter parameter)
        {
            return parameter.Tracks.GetLastTime();
        }

        public static float GetLastTime(this IEnumerable<FacialAnimationTrack> tracks)
        {
            return tracks.Max(t => t.Delay + t.Keys.Max(k => k.Duration));
        }

        public static float GetScaledTime(this FacialAnimator facialAnimator, float time)
        {
            // Divides by a positive time scale, so 1 s at scale 2 gives 0.5 s. A zero or negative
            // scale returns the time unchanged.
            return facialAnimator.timeScale > 0.0f ? (time / facialAnimator.timeScale) : time;
        }
    }
}
