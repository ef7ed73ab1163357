/*
 * Holds one scale factor, starting at 1 until set.
 */
namespace Next {
    public class TimeScale {
        public float Scale {
            get {
                return scale;
            }
            set {
                scale = value;
            }
        }

        private float scale = 1.0f;
    }
}
