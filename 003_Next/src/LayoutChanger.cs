/*
 * Applies a numbered layout pattern to a group of UI objects. Change forwards one pattern number
 * to every non-null Layout. Each Layout finds the first Pattern in its list with that Number and
 * applies it to its Target. A Pattern writes only the properties whose enable flag is set: active
 * state, local position, rotation and scale, and, when the target has a UIWidget, width and
 * height. When ChangeAtStartTiming is set, Start applies DefaultPatternNumber once through the
 * same path.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// UIをパターンごとに変更する
    /// </summary>
    public class LayoutChanger : MonoBehaviour
    {
        /// <summary>
        /// Null entries in this list are skipped by Change, so empty inspector slots are harmless.
        /// </summary>
        public System.Collections.Generic.List<Layout> Layouts;

        // 変更開始タイミング
        public bool ChangeAtStartTiming;

        // どのパターンにするか
        public int DefaultPatternNumber;

        private void Start()
        {
            if (this.ChangeAtStartTiming)
            {
                // This goes through the public Change method, so a pattern applied at startup
                // behaves exactly like one applied later by other code.
                this.Change(this.DefaultPatternNumber);
            }
        }

        /// <summary>
        /// パターンを変更する
        /// </summary>
        /// <param name="patternNumber"></param>
        public void Change(int patternNumber)
        {
            // Every layout receives the same number, and a layout with no pattern of that number
            // is left untouched.
            foreach (var layout in this.Layouts)
            {
                if (layout == null)
                {
                    continue;
                }

                layout.Change(patternNumber);
            }
        }

        /// <summary>
        /// レイアウト設定
        /// </summary>
        [System.Serializable]
        public class Layout
        {
            // 変化させる対象
            public GameObject Target;

            // レイアウトに変化させるパターン
            public System.Collections.Generic.List<Pattern> Patterns;

            /// <summary>
            /// レイアウトを変更する
            /// </summary>
            /// <param name="patternNumber"></param>
            /// <param name="target"></param>
            public void Change(int patternNumber, GameObject target)
            {
                // 子のオブジェクトにも設定したい場合もあるので...
                if (target == null)
                {
                    // This overload throws on a null target, while the one-argument overload
                    // returns quietly when Target is missing. Callers that pass another object,
                    // such as a child, must supply a real one.
                    throw new System.ArgumentNullException("target");
                }

                foreach (var pattern in this.Patterns)
                {
                    if (pattern == null)
                    {
                        continue;
                    }

                    // Example: with patterns numbered 0, 1, 1, calling Change(1) applies only the
                    // second entry, because the loop breaks after the first match.
                    if (patternNumber != pattern.Number)
                    {
                        continue;
                    }

                    pattern.SetTo(target);

                    // Stopping here means a later pattern with the same Number is never applied.
                    break;
                }
            }

            /// <summary>
            /// レイアウトを変更する
            /// </summary>
            /// <param name="patternNumber"></param>
            public void Change(int patternNumber)
            {
                if (this.Target == null)
                {
                    return;
                }

                // The stored Target is applied through the checked overload, and the null check
                // above keeps that overload from throwing.
                this.Change(patternNumber, this.Target);
            }

            [System.Serializable]
            public class Pattern
            {
                /// <summary>
                /// Matched against the requested pattern number and need not be unique or in order.
                /// </summary>
                public int Number;

                // Activeを変化させるか
                public bool EnabledChangingActive;
                public bool Active;

                // LocalPositionを変化させるか
                public bool EnabledChangingLocalPosition;
                public Vector3 LocalPosition;

                // LocalRotationを変化させるか
                public bool EnabledChangingLocalRotation;
                public Quaternion LocalRotation;

                // LocalScaleを変化させるか
                public bool EnabledChangingLocalScale;
                public Vector3 LocalScale;

                // UIWidget.widthを変化させるか
                public bool EnabledChangingWidth;
                public int Width;

                // UIWidget.heightを変化させるか
                public bool EnabledChangingHeight;
                public int Height;

                public void SetTo(GameObject target)
                {
                    if (target == null)
                    {
                        return;
                    }
                    
                    // Deactivating here does not skip the steps below, so transform and widget
                    // values are still written to the now inactive object.
                    if (this.EnabledChangingActive)
                    {
                        target.SetActive(this.Active);
                    }

                    var transform = target.transform;

                    if (this.EnabledChangingLocalPosition)
                    {
                        transform.localPosition = this.LocalPosition;
                    }

                    if (this.EnabledChangingLocalRotation)
                    {
                        transform.localRotation = this.LocalRotation;
                    }

                    if (this.EnabledChangingLocalScale)
                    {
                        transform.localScale = this.LocalScale;
                    }

                    // GetComponent looks only on the target itself, so the width and height flags
                    // have no effect unless that object carries a UIWidget.
                    var widget = target.GetComponent<UIWidget>();

                    if (widget != null)
                    {
                        if (this.EnabledChangingWidth)
                        {
                            widget.width = this.Width;
                        }

                        if (this.EnabledChangingHeight)
                        {
                            widget.height = this.Height;
                        }
                    }
                }
            }
        }
    }
}
