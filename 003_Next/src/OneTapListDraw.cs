/*
 * Builds one page of one-tap chat buttons in a grid. SetCategory starts a coroutine that waits a
 * frame, destroys the old buttons and waits until they are gone. It then creates five buttons
 * filled with the message and symbol read from the OneTap component, and lays out the grid. A busy
 * flag drops calls while a page is building, and disabling the object clears both the flag and the
 * list.
 */
using System;
using System.Collections;
using Bellero;
using UnityEngine;

namespace Next
{
    public class OneTapListDraw : MonoBehaviour
    {
        /// <summary>
        /// Buttons per page, so page 2 shows indices 10 to 14.
        /// </summary>
        private static readonly int oneTapNumInOnePage = 5;

        [SerializeField]
        private UIGrid oneTapList;

        [SerializeField]
        private OneTap refOneTapSystem;

        [SerializeField]
        public GameObject prefabOneTapButton;

        private bool busy;

        private void Awake()
        {
            // Made by code, the list lays its buttons out in a grid of its own and reads the
            // messages from a OneTap beside it.
            if (this.oneTapList == null)
            {
                this.oneTapList = NGUITools.AddChild(this.gameObject, null).AddComponent<UIGrid>();
            }
            if (this.refOneTapSystem == null)
            {
                this.refOneTapSystem = this.gameObject.RequireComponent<OneTap>();
            }
        }

        private void OnDisable()
        {
            // Resetting here keeps an unfinished build from blocking later SetCategory calls.
            this.busy = false;
            this.clearList();
        }

        public void SetCategory(int PageIndex)
        {
            // A call made during a build is dropped, not queued.
            if (this.busy) return;
            this.busy = true;
            this.StartCoroutine(this.setCategory(PageIndex));
        }

        private void clearList()
        {
            foreach (Transform t in this.oneTapList.gameObject.transform)
            {
                // Destroy only takes effect later in the frame, so the children still count until
                // then.
                UnityEngine.Object.Destroy(t.gameObject);
            }
        }

        private IEnumerator setCategory(int PageIndex)
        {
            yield return null;
            this.clearList();
            // Waits so that old and new buttons never share the grid.
            while (this.oneTapList.gameObject.transform.childCount != 0)
            {
                yield return null;
            }
            for (int i = 0; i < OneTapListDraw.oneTapNumInOnePage; i++)
            {
                // For example, page 1 and slot 3 give index 8.
                int oneTapIndex = PageIndex * OneTapListDraw.oneTapNumInOnePage + i;
                GameObject item = PrefabFactory.create(this.prefabOneTapButton, oneTapIndex.ToString(), this.oneTapList.gameObject, true);
                item.transform.localPosition = Vector3.one * i * 100;
                item.transform.localScale = Vector3.one;
                BattleOneTapChatParameter battleOneTapChatParameter = new BattleOneTapChatParameter(0f, this.refOneTapSystem.GetMessage(oneTapIndex), string.Empty, this.refOneTapSystem.GetSymbol(oneTapIndex), 0L, 0);
                item.GetComponent<BattleOneTapChatEntry>().Initialize(battleOneTapChatParameter);
                item.GetComponent<BattleOneTapChatEntry>().RefOneTapButton.Set(this.refOneTapSystem.GetSymbol(oneTapIndex), this.refOneTapSystem.GetSymbolPath(oneTapIndex), this.refOneTapSystem.GetMessage(oneTapIndex));
                // Stops any running tween and forces full scale, so each new button shows at
                // normal size.
                item.GetComponent<UiTweenContainer>().Stop();
                item.GetComponentInChildren<TweenScale>().transform.localScale = Vector3.one;
            }
            this.oneTapList.Reposition();
            this.busy = false;
            yield break;
        }
    }
}
