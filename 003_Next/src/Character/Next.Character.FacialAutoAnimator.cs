/*
 * Schedules repeating facial animations on a FacialAnimator. Play picks the animator and
 * dispatches by AnimationType to Blink, which builds fixed tracks and passes them to AutoPlay.
 * AutoPlay measures how long one pass of the tracks lasts, then starts a coroutine on the animator
 * that waits a random interval and replays the tracks, with no end condition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Constant.FacialAnimation;
using UnityEngine;

namespace Next.Character {
    public static class FacialAutoAnimator {
        public enum AnimationType {
            Blink,
        }
    
        /// <summary>
        /// Searches inactive children too and drives only the first FacialAnimator found; with
        /// none, indexing the empty array throws.
        /// </summary>
        public static void Play(GameObject target, AnimationType type, float minTime, float maxTime, float duration = 0.1f) {
            var animators = target.GetComponentsInChildren<Character.FacialAnimator>(true);
            Play(animators[0], type, minTime, maxTime, duration);
        }

        public static void Play(Character.FacialAnimator facialAnimator, AnimationType type, float minTime, float maxTime, float duration = 0.1f) {
            switch (type) {
                case AnimationType.Blink:
                    Blink.Play(facialAnimator, minTime, maxTime, duration);
                    break;
            }
        }

        private static void AutoPlay(Character.FacialAnimator animator, IEnumerable<Character.FacialAnimationTrack> tracks, float minTime, float maxTime) {
            // One pass ends when the slowest track finishes, its Delay plus its longest key. For
            // Blink with duration 0.1, the tracks give 0.1 and 0.2, so the total is 0.2, and
            // minTime 2 with maxTime 4 becomes a wait of 2.2 to 4.2 seconds.
            var totalTime = tracks.Max(track => track.Delay + track.Keys.Max(key => key.Duration));
            // Each call starts another independent loop, which Unity stops only with the
            // animator's component or GameObject.
            animator.StartCoroutine(AutoPlayRoutine(animator, tracks, totalTime + minTime, totalTime + maxTime));
        }

        private static IEnumerator AutoPlayRoutine(Character.FacialAnimator animator, IEnumerable<Character.FacialAnimationTrack> tracks, float minTime, float maxTime) {
            while (true) {
                yield return new WaitForSeconds(UnityEngine.Random.Range(minTime, maxTime));
                animator.Play(tracks);
            }
        }

        public static class Blink {
            public static void Play(Character.FacialAnimator animator, float minTime, float maxTime, float duration = 0.1f) {
                AutoPlay(animator, MakeAnimationTracks(duration), minTime, maxTime);
            }

            private static IEnumerable<Character.FacialAnimationTrack> MakeAnimationTracks(float duration) {
                var animationTracks = new List<Character.FacialAnimationTrack>(2);
                animationTracks.Add(new FacialAnimationTrack { Keys = MakeAnimationKeys(1, duration, 1F) });
                // The second track starts once the first has finished, blending the same keys back
                // from 1 to 0.
                animationTracks.Add(new FacialAnimationTrack { Delay = duration, Keys = MakeAnimationKeys(1, duration, 0F) });
                return animationTracks;
            }

            private static List<Character.FacialAnimationKey> MakeAnimationKeys(int state, float duration, float blend) {
                var keys = new List<Character.FacialAnimationKey>(2);
                keys.Add(new Character.FacialAnimationKey { State = state, Parts = Parts.EyeLeft, Duration = duration, Blend = blend });
                keys.Add(new Character.FacialAnimationKey { State = state, Duration = duration, Blend = blend });
                return keys;
            }
        }
    }
}
