/*
 * Keeps one target in a list of GameObjects visible, stepping through them in order. Awake and a
 * successful Remove call Reset, which hides every target and shows index 0; OnChange and
 * SetCurrentIndex then move visibility from the current target to the chosen one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next {
    public class VisibleSwitchingController : MonoBehaviour {
        [SerializeField]
        private List<GameObject> targets;

        private int oldIndex;
        int currentIndex;

        void Awake() {
            Reset();
        }

        public void OnChange() {
            // Wraps past the end: with three targets, index 2 becomes 3, and Repeat(3, 3) gives 0.
            int nextIndex = (int)Mathf.Repeat(currentIndex + 1, targets.Count);
            SetCurrentIndex(nextIndex);
        }

        public void Add(GameObject target) {
            targets.Add(target);
        }

        public void Remove(GameObject target) {
            if(targets.Remove(target)) {
                Reset();
            }
        }

        public void SetCurrentIndex(int index) {
            if(index >= 0 && index < targets.Count) {
                oldIndex = currentIndex;
                currentIndex = index;

                // Hiding before showing means picking the current index again leaves that target
                // visible.
                if(targets[oldIndex].activeSelf)
                    targets[oldIndex].SetActive(false);
                if(!targets[currentIndex].activeSelf)
                    targets[currentIndex].SetActive(true);
            }
        }

        public void Reset() {
            foreach(GameObject target in targets) {
                if(target.activeSelf)
                    target.SetActive(false);
            }
            oldIndex = 0;
            currentIndex = 0;
            SetCurrentIndex(0);
        }
    }
}
