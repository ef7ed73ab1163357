/*
 * Drives a character's face through an Animator, turning each key into a state cross-fade and a
 * blend-parameter change on that part's layer. Each key runs in its own coroutine. The coroutine
 * waits while the time scale is zero, resolves the state and target blend against the per-part
 * defaults and constraint type, then either snaps or interpolates. Tracks add a scaled delay
 * before starting their keys. Initialize must run first, and the key Play methods do nothing until
 * the Animator reports itself initialized.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using ConstraintType = Constant.FacialAnimation.ConstraintType;

using Bellero;

namespace Next.Character
{
    public class FacialAnimator : MonoBehaviour
    {
        public Animator animator
        {
            get;
            private set;
        }

        public FacialDefaultParameter defaults
        {
            get;
            private set;
        }

        public bool initialized
        {
            get;
            private set;
        }

        private float _timeScale = 1.0f;
        public float timeScale
        {
            get
            {
                return _timeScale;
            }
            set
            {
                // Also sets animator.speed, so state playback stays in step with the coroutine
                // timings, which divide by this value.
                _timeScale = value;

                if (animator != null)
                {
                    animator.speed = _timeScale;
                }
            }
        }

        public void Initialize(RuntimeAnimatorController controller, FacialDefaultParameter defaults = null, bool isReset = true)
        {
            if (defaults != null)
            {
                this.defaults = defaults;
            }
            else
            {
                this.defaults = ScriptableObject.CreateInstance<FacialDefaultParameter>();
                this.defaults.Reset();
            }

            animator = gameObject.RequireComponent<Animator>();
            // Returns without setting initialized, so PlayTrack will later drop every track.
            if (animator == null)
            {
                return;
            }

            animator.runtimeAnimatorController = controller;
            animator.Rebind();

            if (isReset == true)
            {
                Reset();
            }

            initialized = true;
        }

        public void Reset(float duration = 0.0f)
        {
            timeScale = 1.0f;
            Play(defaults.MakeDefaultKeys(duration));
        }

        public void Play(IEnumerable<FacialAnimationKey> keys)
        {
            // Each key starts its own coroutine in the same frame, so the keys of one call run
            // side by side rather than one after another.
            if (animator.isInitialized == true)
            {
                foreach (var event_key in keys)
                {
                    Play(event_key);
                }
            }
        }

        public void Play(Constant.FacialAnimation.Parts parts, int state, float blend, float duration = 0.0f)
        {
            if (animator.isInitialized == true)
            {
                Play(new FacialAnimationKey()
                {
                    Parts = parts,
                    State = state,
                    Blend = blend,
                    Duration = duration
                });
            }
        }

        public void Play(FacialAnimationKey key)
        {
            if (animator.isInitialized == true)
            {
                StartCoroutine(PlayKey(key));
            }
        }

        /// <summary>
        /// A zero time scale holds the key until the scale changes; the key is delayed, not
        /// dropped. Constrained and zero-duration keys finish in one frame, and the others
        /// interpolate over several frames.
        /// </summary>
        private IEnumerator PlayKey(FacialAnimationKey key)
        {
            if (timeScale == 0.0f)
            {
                while (timeScale == 0.0f)
                {
                    yield return null;
                }
            }

            var parts = key.Parts;

            var layerIndex = this.GetLayerIndex(parts);
            var blendHash  = parts.GetAnimatorBlendParamHash();

            var state = key.State;
            // A state of 0 means "use the default". A Constraint part always uses its default
            // state, whatever the key asks for.
            if (defaults.IsConstraint(parts) == true ||
                state == 0)
            {
                state = defaults.GetState(parts);
            }

            var stateHash = parts.GetAnimatiorStateNameHash(state);

            animator.SetLayerWeight(layerIndex, 1.0f);

            var constraint = defaults.GetConstraintType(parts);

            // Constraint parts ignore the key's blend and duration entirely and snap to their
            // default blend and state.
            if (constraint == ConstraintType.Constraint)
            {
                animator.SetFloat(blendHash, defaults.GetBlend(parts));
                animator.CrossFade(stateHash, 0.0f, layerIndex);
                yield break;
            }

            // The start value is read back from the Animator, so a fade continues from wherever
            // the parameter currently is, including mid-way through an earlier fade on the same
            // part.
            var from = animator.GetFloat(blendHash);
            var to = key.Blend;

            // For Limited parts, a key with a nonzero state is clamped so its blend cannot cross
            // the default blend. A key with state 0 returns to the default blend instead.
            if (constraint == ConstraintType.Limited)
            {
                to = key.State != 0 ? defaults.GetLimitedBlendValue(parts, from, key.Blend) : defaults.GetBlend(parts);
            }

            var duration = key.Duration;

            if (duration <= 0.0f)
            {
                animator.SetFloat(blendHash, to);
                animator.CrossFade(stateHash, 0.0f, layerIndex);
            }
            else
            {
                // Example: a 0.5 s key at time scale 2 becomes 0.25 s. Changing the time scale
                // afterwards does not alter a fade that is already running.
                duration = this.GetScaledTime(duration);

                animator.CrossFade(stateHash, duration, layerIndex);

                for (var routine = PlayInterpolateRoutine(from, to, duration, blendHash);
                         routine.MoveNext() == true;)
                {
                    yield return null;
                }
            }

            yield break;
        }

        /// <summary>
        /// Lerps the parameter over duration seconds of frame time. Example: 0 to 1 over 0.25 s
        /// with 0.1 s frames writes 0, 0.4 and 0.8. The finally block then writes exactly 1, even
        /// though the last step passed the duration.
        /// </summary>
        private IEnumerator PlayInterpolateRoutine(float from, float to, float duration, int hash)
        {
            try
            {
                // duration is already divided by timeScale, so time counts plain elapsed seconds.
                for (var time = 0.0f; time < duration; time += Time.deltaTime)
                {
                    animator.SetFloat(hash, Mathf.Lerp(from, to, time / duration));
                    yield return null;
                }
            }
            finally
            {
                if (animator != null)
                {
                    animator.SetFloat(hash, to);
                }
            }
        }

        public void Play(IEnumerable<FacialAnimationTrack> tracks)
        {
            foreach (var track in tracks)
            {
                Play(track);
            }
        }

        public void Play(FacialAnimationTrack track)
        {
            StartCoroutine(PlayTrack(track));
        }

        private IEnumerator PlayTrack(FacialAnimationTrack track)
        {
            // Tracks are dropped, not queued, if Initialize has not completed.
            if (initialized == false)
            {
                yield break;
            }

            if (timeScale == 0.0f)
            {
                while (timeScale == 0.0f)
                {
                    yield return null;
                }
            }

            if (track.Delay > 0.0f)
            {
                // The delay is divided by the time scale at this moment, so 1 s at time scale 0.5
                // waits 2 s.
                yield return new WaitForSeconds(this.GetScaledTime(track.Delay));
            }

            Play(track.Keys);
        }
    }
}
