/*
 * Remembers which FacialAnimator it drives and forwards Play requests to FacialAutoAnimator.
 */
using static Constant.FacialAnimation;
using UnityEngine;

namespace Next.Character {
    public class FacialAutoAnimatorBehaviour : MonoBehaviour {
        private FacialAnimator facialAnimator;

        public void Play(FacialAutoAnimator.AnimationType type, float minTime, float maxTime, float duration = 0.1f) {
            // The child lookup runs only while nothing is cached. It includes inactive children
            // and keeps the first match, and an empty result throws.
            if (facialAnimator == null) {
                var animators = gameObject.GetComponentsInChildren<Character.FacialAnimator>(true);
                facialAnimator = animators[0];
            }
            
            Play(facialAnimator, type, minTime, maxTime, duration);
        }
        
        public void Play(FacialAnimator facialAnimator, FacialAutoAnimator.AnimationType type, float minTime, float maxTime, float duration = 0.1f) {
            // Overwrites the cached animator, so later calls without one reuse this one.
            this.facialAnimator = facialAnimator;
            FacialAutoAnimator.Play(this.facialAnimator, type, minTime, maxTime, duration);
        }
    }
}
