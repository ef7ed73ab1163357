// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: NGUITools, the helpers for children, layers and active state, and the widget bounds
// that grids, tables and scroll views measure.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// An instance of the prefab (or a new empty object when there is none) under the parent, on
    /// the parent's layer, at the parent's origin.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go;
        if (prefab == null)
        {
            go = new GameObject();
            go.transform.SetParent(parent.transform, false);
        }
        else
        {
            go = Object.Instantiate(prefab, parent.transform);
        }
        go.layer = parent.layer;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void SetActive(GameObject go, bool state, bool compatibilityMode = true)
    {
        if (go != null) go.SetActive(state);
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        foreach (Transform child in go.transform) child.gameObject.SetActive(state);
    }

    /// <summary>The object and all below it go to the layer.</summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        SetChildLayer(go.transform, layer);
    }

    /// <summary>Everything below t (not t itself) goes to the layer.</summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        foreach (Transform child in t)
        {
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    /// <summary>The component on the object or the nearest of its parents, active or not.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        return go == null ? null : FindInParents<T>(go.transform);
    }

    public static T FindInParents<T>(Transform t) where T : Component
    {
        for (; t != null; t = t.parent)
        {
            var found = t.GetComponent<T>();
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>The first camera whose culling mask draws the layer.</summary>
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (var camera in Camera.allCameras)
        {
            if ((camera.cullingMask & (1 << layer)) != 0) return camera;
        }
        return null;
    }

    /// <summary>
    /// The rectangle (min, max) that the active widgets at and under content cover, in the local
    /// space of relativeTo; empty at content's origin when there is none.
    /// </summary>
    internal static void WidgetBounds(Transform relativeTo, Transform content, out Vector2 min, out Vector2 max)
    {
        bool any = false;
        min = max = relativeTo.InverseTransformPoint(content.position);
        foreach (var widget in content.GetComponentsInChildren<UIWidget>())
        {
            if (!widget.enabled) continue;
            foreach (var corner in widget.worldCorners)
            {
                Vector2 p = relativeTo.InverseTransformPoint(corner);
                if (!any) min = max = p;
                any = true;
                min = new Vector2(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y));
                max = new Vector2(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y));
            }
        }
    }
}
