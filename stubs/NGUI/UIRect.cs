// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UIRect, the base of widgets and panels: alpha, corners, the parent rect and root, and
// the four edge anchors. An anchored rect takes its edges from its targets' rectangles on
// UpdateAnchors and on every frame.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One edge's anchor: a point between the target's two edges (relative 0..1) plus pixels.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint(float relative) { this.relative = relative; }

        internal void Set(Transform target, float relative, int absolute)
        {
            this.target = target;
            this.relative = relative;
            this.absolute = absolute;
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public abstract float alpha { get; set; }

    /// <summary>Bottom-left, top-left, top-right, bottom-right, in world space.</summary>
    public abstract Vector3[] worldCorners { get; }

    /// <summary>The nearest rect above this one.</summary>
    public UIRect parent { get { return transform.parent == null ? null : NGUITools.FindInParents<UIRect>(transform.parent); } }

    public UIRoot root { get { return NGUITools.FindInParents<UIRoot>(gameObject); } }

    private bool isAnchored
    {
        get { return leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null; }
    }

    /// <summary>All four edges follow the target's edges exactly.</summary>
    public void SetAnchor(GameObject go) { SetAnchor(go, 0, 0, 0, 0); }

    /// <summary>All four edges follow the target's edges, offset by the given pixels.</summary>
    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        var t = go == null ? null : go.transform;
        leftAnchor.Set(t, 0f, left);
        bottomAnchor.Set(t, 0f, bottom);
        rightAnchor.Set(t, 1f, right);
        topAnchor.Set(t, 1f, top);
        UpdateAnchors();
    }

    /// <summary>Nothing of the targets is cached here, so there is nothing to forget.</summary>
    public void ResetAnchors() { }

    public void UpdateAnchors()
    {
        if (isAnchored) OnAnchor();
    }

    /// <summary>Moves and sizes this rect to its anchors.</summary>
    protected virtual void OnAnchor() { }

    protected void Update() { UpdateAnchors(); }
}
