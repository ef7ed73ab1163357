using System.Collections;
using System.Collections.Generic;
using Next.Android;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// Base of the popup windows. Setup runs when the popup wakes. PopupOpen shows it and plays
    /// the tweens on its GameObject forward; when they have finished, the animation-finished
    /// delegates and OnStart run. PopupClose plays them in reverse, then OnEnd runs, which hides
    /// the popup. While open, the popup takes the back button before the screens behind it
    /// (OnBackButtonPressed).
    /// </summary>
    public class UIPopupBase : MyMonoBehaviour
    {
        /// <summary>
        /// Above the back button priorities of the screens (ChatArena, Jukebox), so an open popup
        /// takes the key first; a later popup gets a higher one than those opened before it.
        /// </summary>
        private const long BackButtonPriority = 1000000000L;
        private static long openCount;

        private bool isOpen;
        private bool isClosing;
        private Coroutine transition;

        /// <summary>Plays the popup sound when the popup opens.</summary>
        public bool IsPlayOpenSE { get; set; } = true;

        /// <summary>The buttons of this window, found when it wakes.</summary>
        protected UIButton[] allButtons { get; private set; }

        protected PopupController popupController { get; } = new PopupController();

        private void Awake()
        {
            allButtons = GetComponentsInChildren<UIButton>(true);
            Setup();
        }

        protected virtual void OnEnable()
        {
        }

        public virtual void Setup()
        {
        }

        /// <summary>Runs once the popup has opened.</summary>
        public virtual void OnStart()
        {
        }

        /// <summary>Runs once the popup has closed; hides it.</summary>
        public virtual void OnEnd()
        {
            deactivate();
        }

        public virtual void OnBackButtonPressed()
        {
        }

        /// <summary>True from PopupOpen until the popup has closed completely.</summary>
        public bool IsOpen()
        {
            return isOpen;
        }

        /// <summary>Keeps the popup when the scene changes.</summary>
        public void immortal()
        {
            DontDestroyOnLoad(gameObject);
        }

        public void destroyAllChilds(GameObject parent)
        {
            foreach (Transform child in parent.transform)
            {
                Destroy(child.gameObject);
            }
        }

        public virtual void PopupOpen()
        {
            if (IsPlayOpenSE)
            {
                Sound.PlaySE("SE_UI_Popup");
            }
            isOpen = true;
            isClosing = false;
            activate(true);
            BackButtonOrderedEvents.RemoveHandler(OnBackButtonPressed);
            BackButtonOrderedEvents.AddHandler(BackButtonPriority + ++openCount, OnBackButtonPressed);
            StartTransition(true);
        }

        public virtual void PopupClose()
        {
            if (!isOpen || isClosing)
            {
                return;
            }
            isClosing = true;
            BackButtonOrderedEvents.RemoveHandler(OnBackButtonPressed);
            StartTransition(false);
        }

        private void StartTransition(bool opening)
        {
            if (transition != null)
            {
                StopCoroutine(transition);
                transition = null;
            }
            if (gameObject.activeInHierarchy)
            {
                transition = StartCoroutine(Transition(opening));
            }
            else
            {
                EndTransition(opening);
            }
        }

        private IEnumerator Transition(bool opening)
        {
            UITweener[] tweens = GetComponents<UITweener>();
            foreach (var tween in tweens)
            {
                tween.Play(opening);
            }
            do
            {
                yield return null;
            }
            while (System.Array.Exists(tweens, tween => tween.enabled));
            transition = null;
            EndTransition(opening);
        }

        private void EndTransition(bool opening)
        {
            if (opening)
            {
                EventDelegate.Execute(popupController.animationFinished);
                OnStart();
            }
            else
            {
                isOpen = false;
                isClosing = false;
                OnEnd();
            }
        }

        /// <summary>
        /// Holds what runs each time the popup's open animation has finished.
        /// </summary>
        public class PopupController
        {
            internal readonly List<EventDelegate> animationFinished = new List<EventDelegate>();

            public void AddAnimationFinished(EventDelegate finished)
            {
                EventDelegate.Add(animationFinished, finished);
            }
        }
    }
}
