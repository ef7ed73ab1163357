/*
 * Keeps a scaled frame time for each object group. Each Update first counts down the hit-stop
 * timer by the master-scaled frame time, then fills the per-group table with Time.deltaTime times
 * the group's scale times the master scale. While hit stop remains, that product is forced to
 * zero. The static accessors go through the instance set in Awake. Only the listener methods check
 * for a missing instance; GetDeltaTime returns zeros until the first Update.
 */
namespace Next {
    using System.Collections.Generic;
    using UnityEngine;

    public class TimeCtrl : MonoBehaviour {
        public enum Group  {
            Player1,
            Player2,
            Enemy,
            Item,
            Camera,
            Other,
            Combo,
            Ignore,
            Max,
        };

        public static TimeCtrl Instance { get; private set; }
        /// <summary>
        /// Battle speed times Unity's time scale, e.g. speed 2 at timeScale 1 gives 2; with no
        /// option setting only Unity's scale is used.
        /// </summary>
        public float MasterTimeScale {
            get {
                if (null != BattleOptionSetting.Instance ) {
                    return BattleOptionSetting.Instance.BattleSpeed.Speed * UnityEngine.Time.timeScale;
                }

                return UnityEngine.Time.timeScale;    
            }
        }

        public bool IsPause {
            set {
                isPause = value;
                // Pausing writes Unity's global time scale, so MasterTimeScale becomes zero for
                // every group and the hit-stop countdown also halts.
                Time.timeScale = isPause ? 0.0f : 1.0f;
            }
            get {
                return isPause;
            }
        }

        private float hitStopTime;

        public interface TimeScaleListener {
            void OnChangedTimeScale(float timeScale);
        }

        protected void Awake() {
            Instance = this;
        }

        protected void Update() {
            UpdateDeltaTime();
        }

        public static void AddChangedTimeScaleListener(TimeScaleListener listener) {
            if (null == Instance) { return; }

            if (false == Instance.listeners.Contains(listener)) {
                Instance.listeners.Add(listener);
            }
        }

        public static void RemoveChangedTimeScaleListener(TimeScaleListener listener) {
            if (null == Instance) { return; }

            if (Instance.listeners.Contains(listener)) {
                Instance.listeners.Remove(listener);
            }
        }

        public static float GetDeltaTime(Group group) {
            return Instance.deltaTime[(int)group];
        }

        public float GetMasterDeltaTime() {
            return Time.deltaTime * MasterTimeScale;
        }

        public static float GetTimeScale(Group group) {
            // Hit stop overrides every group, Ignore included.
            if (0.0f < Instance.hitStopTime) { return 0.0f; }
            return Instance.timeScale[(int)group] * Instance.MasterTimeScale;
        }

        public static void SetTimeScale(Group group, float scale) {
            Instance.timeScale[(int)group] = scale;
            // Listeners receive only the new value, not which group changed.
            foreach(TimeScaleListener listener in Instance.listeners) {
                listener.OnChangedTimeScale(scale);
            }
        }

        public void SetHitStopTime(int f) {
            // f is a frame count at 60 per second, e.g. 6 frames gives 0.1 seconds.
            hitStopTime = f / 60.0f;
        }

        public void AddHitStopTime(int f) {
            hitStopTime += f / 60.0f;
        }

        protected void UpdateDeltaTime() {
            // The timer is never clamped and can go below zero, e.g. to -0.01, which a later
            // AddHitStopTime(6) leaves at 0.09.
            hitStopTime -= GetHitStopDeltaTime();
            for(int i = 0; i < (int)Group.Max; ++i) {
                deltaTime[i] = Time.deltaTime * GetTimeScale((Group)i);
            }
        }

        private float GetHitStopDeltaTime() {
            return GetMasterDeltaTime();
        }

        private List<TimeScaleListener> listeners = new List<TimeScaleListener>();
        private float[] deltaTime = new float[(int)Group.Max];
        /// <summary>
        /// Eight entries, one per group before Max, each starting at 1.
        /// </summary>
        private float[] timeScale = new float[]{
            1.0f,
            1.0f,
            1.0f,
            1.0f,
            1.0f,
            1.0f,
            1.0f,
            1.0f
        };
        private bool isPause;
    }
}
