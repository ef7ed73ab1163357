using System;
using System.Collections;
using System.Collections.Generic;

namespace Utils
{
    /// <summary>
    /// A viewer shown while something runs: the now-loading and connecting indicators and the
    /// filters that block touches (gv.LoadingViewer, ConnectingViewer, GlobalFilter,
    /// InvisibleGlobalFilter).
    /// </summary>
    public interface IViewer
    {
        void Show();
        void Hide();
        void SetPosition(int x, int y);
        void SetDefaultPosition();
    }

    /// <summary>
    /// Shows and hides one viewer for one user of it: Show and Hide reach the viewer once each
    /// however often they are called, and Dispose hides it. A null viewer is left alone. It can
    /// also show a GameObject (SetVisible) until Restore or Dispose puts it back.
    /// </summary>
    public class ViewerSwitcher : IViewer, IDisposable
    {
        private readonly IViewer viewer;
        private bool shown;

        private GameObjectState shownObject;

        /// <summary>A switcher of no viewer, for showing a GameObject (SetVisible).</summary>
        public ViewerSwitcher() : this(null, false)
        {
        }

        /// <summary>show true shows the viewer at once.</summary>
        public ViewerSwitcher(IViewer viewer, bool show)
        {
            this.viewer = viewer;
            if (show)
            {
                Show();
            }
        }

        public void Show()
        {
            if (!shown && viewer != null)
            {
                shown = true;
                viewer.Show();
            }
        }

        public void Hide()
        {
            if (shown)
            {
                shown = false;
                viewer.Hide();
            }
        }

        public void SetPosition(int x, int y)
        {
            if (viewer != null)
            {
                viewer.SetPosition(x, y);
            }
        }

        public void SetDefaultPosition()
        {
            if (viewer != null)
            {
                viewer.SetDefaultPosition();
            }
        }

        /// <summary>Shows target, keeping whether it was shown before (for Restore).</summary>
        public void SetVisible(UnityEngine.GameObject target)
        {
            if (shownObject == null || shownObject.Target != target)
            {
                Restore();
                shownObject = new GameObjectState { Target = target, WasActive = target.activeSelf };
            }
            target.SetActive(true);
        }

        /// <summary>Puts the object SetVisible showed back as it was.</summary>
        public void Restore()
        {
            if (shownObject != null)
            {
                if (shownObject.Target != null)
                {
                    shownObject.Target.SetActive(shownObject.WasActive);
                }
                shownObject = null;
            }
        }

        public void Dispose()
        {
            Hide();
            Restore();
        }

        private sealed class GameObjectState
        {
            public UnityEngine.GameObject Target;
            public bool WasActive;
        }
    }

    /// <summary>
    /// Several viewers shown and hidden together, each through its own ViewerSwitcher.
    /// </summary>
    public class ViewerCollector : IViewer, IEnumerable<IViewer>
    {
        private readonly List<IViewer> viewers = new List<IViewer>();

        public void Add(IViewer viewer)
        {
            viewers.Add(viewer as ViewerSwitcher ?? new ViewerSwitcher(viewer, false));
        }

        public void Show()
        {
            viewers.ForEach(viewer => viewer.Show());
        }

        public void Hide()
        {
            viewers.ForEach(viewer => viewer.Hide());
        }

        public void SetPosition(int x, int y)
        {
            viewers.ForEach(viewer => viewer.SetPosition(x, y));
        }

        public void SetDefaultPosition()
        {
            viewers.ForEach(viewer => viewer.SetDefaultPosition());
        }

        public IEnumerator<IViewer> GetEnumerator()
        {
            return viewers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
