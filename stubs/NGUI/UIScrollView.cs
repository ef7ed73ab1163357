// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: scrolling. A UIScrollView stands on the object of a clipping UIPanel; its content is
// the widgets below it. Scrolling moves the object and shifts the panel's clip offset back by the
// same amount, so the visible window stays in place while the content slides under it. The drag
// amount is where the window stands in the content: 0 at the left/top end, 1 at the right/bottom
// end. There is no dragging (no input); SpringPanel moves a panel to a place over frames;
// UICenterOnChild springs the child nearest the window's centre (or a given one) into it;
// UIWrapContent lines its children up itemSize apart along the scroll direction.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }

    public Movement movement = Movement.Horizontal;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public bool restrictWithinPanel = true;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    /// <summary>Set by a UICenterOnChild below this scroll view.</summary>
    public UICenterOnChild centerOnChild;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    /// <summary>Movement left over from a drag; always zero here.</summary>
    public Vector3 currentMomentum = Vector3.zero;
    // Set while the scroll bars are being written, so their onChange does not move the content back.
    private bool updatingScrollBars;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    internal bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }

    internal bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

    public bool shouldMoveHorizontally
    {
        get
        {
            if (!canMoveHorizontally) return false;
            Vector2 min, max;
            NGUITools.WidgetBounds(transform, transform, out min, out max);
            return max.x - min.x > panel.clipRegion.z;
        }
    }

    public bool shouldMoveVertically
    {
        get
        {
            if (!canMoveVertically) return false;
            Vector2 min, max;
            NGUITools.WidgetBounds(transform, transform, out min, out max);
            return max.y - min.y > panel.clipRegion.w;
        }
    }

    /// <summary>Moves the content by the amount, the window staying where it is.</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        var p = panel;
        if (p != null) p.clipOffset -= new Vector2(relative.x, relative.y);
    }

    /// <summary>Puts the window at the drag amounts (0..1) on the axes this view moves along.</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Vector2 min, max;
        NGUITools.WidgetBounds(transform, transform, out min, out max);
        var region = panel.clipRegion;
        float halfWidth = region.z * 0.5f, halfHeight = region.w * 0.5f;
        var target = new Vector2(Mathf.Lerp(min.x + halfWidth, max.x - halfWidth, x), Mathf.Lerp(max.y - halfHeight, min.y + halfHeight, y));
        MoveRelative(new Vector3(canMoveHorizontally ? region.x - target.x : 0f, canMoveVertically ? region.y - target.y : 0f));
        if (updateScrollbars) UpdateScrollbars(false);
    }

    /// <summary>Back to the start of the content.</summary>
    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, false);
        UpdateScrollbars(true);
    }

    /// <summary>Brings a window that has run past an end of the content back inside it.</summary>
    public void UpdatePosition()
    {
        Vector2 min, max;
        NGUITools.WidgetBounds(transform, transform, out min, out max);
        var region = panel.clipRegion;
        float halfWidth = region.z * 0.5f, halfHeight = region.w * 0.5f;
        var inside = new Vector2(
            max.x - min.x > region.z ? Mathf.Clamp(region.x, min.x + halfWidth, max.x - halfWidth) : region.x,
            max.y - min.y > region.w ? Mathf.Clamp(region.y, min.y + halfHeight, max.y - halfHeight) : region.y);
        MoveRelative(new Vector3(canMoveHorizontally ? region.x - inside.x : 0f, canMoveVertically ? region.y - inside.y : 0f));
        UpdateScrollbars(false);
    }

    /// <summary>Writes the window's drag amounts into the scroll bars.</summary>
    public void UpdateScrollbars(bool recalculateBounds)
    {
        Vector2 min, max;
        NGUITools.WidgetBounds(transform, transform, out min, out max);
        var region = panel.clipRegion;
        float rangeX = (max.x - min.x) - region.z, rangeY = (max.y - min.y) - region.w;
        updatingScrollBars = true;
        try
        {
            if (horizontalScrollBar != null)
                horizontalScrollBar.value = rangeX > 0f ? (region.x - region.z * 0.5f - min.x) / rangeX : 0f;
            if (verticalScrollBar != null)
                verticalScrollBar.value = rangeY > 0f ? (max.y - (region.y + region.w * 0.5f)) / rangeY : 0f;
        }
        finally { updatingScrollBars = false; }
    }

    /// <summary>A scroll bar moved: the window follows it.</summary>
    public void OnScrollBar()
    {
        if (updatingScrollBars) return;
        SetDragAmount(horizontalScrollBar != null ? horizontalScrollBar.value : 0f,
            verticalScrollBar != null ? verticalScrollBar.value : 0f, false);
    }
}

/// <summary>Hands drags on its object to the scroll view; there are no drags here.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

/// <summary>Moves a panel's object to a target place over frames, the clip offset following.</summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    /// <summary>Starts (or redirects) the spring on the panel's object.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var spring = go.GetComponent<SpringPanel>();
        if (spring == null) spring = go.AddComponent<SpringPanel>();
        spring.target = pos;
        spring.strength = strength;
        spring.onFinished = null;
        spring.enabled = true;
        return spring;
    }

    /// <summary>Each frame the remaining way shrinks by the factor e^(-strength * seconds).</summary>
    protected virtual void Update()
    {
        var position = transform.localPosition;
        var next = Vector3.Lerp(position, target, 1f - (float)System.Math.Exp(-strength * RealTime.deltaTime));
        bool arrived = (next - target).magnitude < 0.01f;
        if (arrived) next = target;
        var delta = next - position;
        transform.localPosition = next;
        var panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset -= new Vector2(delta.x, delta.y);
        if (!arrived) return;
        enabled = false;
        if (onFinished != null) onFinished();
    }
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    /// <summary>How far a drag must go to turn the page; drags do not happen here.</summary>
    public float nextPageThreshold;
    /// <summary>Called when the spring has brought the child to the centre.</summary>
    public SpringPanel.OnFinished onFinished;
    /// <summary>Called when a child is chosen to be centred.</summary>
    public OnCenterCallback onCenter;

    public GameObject centeredObject { get; private set; }

    private UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(gameObject); } }

    protected virtual void OnEnable()
    {
        var view = scrollView;
        if (view != null) view.centerOnChild = this;
        Recenter();
    }

    /// <summary>Centres the active child nearest the window's centre.</summary>
    public void Recenter()
    {
        var panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null) return;
        var corners = panel.worldCorners;
        var center = (corners[0] + corners[2]) * 0.5f;
        Transform nearest = null;
        float best = float.MaxValue;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeInHierarchy) continue;
            float distance = (child.position - center).sqrMagnitude;
            if (distance < best)
            {
                best = distance;
                nearest = child;
            }
        }
        if (nearest != null) CenterOn(nearest);
    }

    public void CenterOn(Transform target)
    {
        var panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null || target == null) return;
        var view = scrollView;
        var region = panel.clipRegion;
        var offset = panel.transform.InverseTransformPoint(target.position) - new Vector3(region.x, region.y);
        if (view != null && !view.canMoveHorizontally) offset.x = 0f;
        if (view != null && !view.canMoveVertically) offset.y = 0f;
        offset.z = 0f;
        centeredObject = target.gameObject;
        SpringPanel.Begin(panel.gameObject, panel.transform.localPosition - offset, springStrength).onFinished = onFinished;
        if (onCenter != null) onCenter(centeredObject);
    }
}

public class UIWrapContent : MonoBehaviour
{
    public int itemSize = 100;
    public int maxIndex;

    /// <summary>
    /// Orders the children by their place along the scroll direction and lines them up from the
    /// origin, itemSize apart (rightwards, or downwards for a vertical scroll view).
    /// </summary>
    public void SortBasedOnScrollMovement()
    {
        var view = NGUITools.FindInParents<UIScrollView>(gameObject);
        bool horizontal = view == null || view.movement == UIScrollView.Movement.Horizontal;
        var children = new List<Transform>();
        foreach (Transform child in transform) children.Add(child);
        if (horizontal) children.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else children.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        for (int i = 0; i < children.Count; i++)
        {
            var z = children[i].localPosition.z;
            children[i].localPosition = horizontal ? new Vector3(i * itemSize, 0f, z) : new Vector3(0f, -i * itemSize, z);
        }
    }
}
