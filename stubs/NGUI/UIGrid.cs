// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UIGrid (children in one line of cells cellWidth apart, sorted as asked) and UITable
// (children in one row, each cell as wide as its widgets). Both lay out on Start, on Reposition(),
// and in the next Update after repositionNow is set; then UIGrid's onReposition runs.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Sorting { None, Custom }

    public Sorting sorting = Sorting.None;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Inactive children take no cell.</summary>
    public bool hideInactive;
    public bool repositionNow;
    public OnReposition onReposition;
    /// <summary>The order for Sorting.Custom.</summary>
    public Comparison<Transform> onCustomSort;

    /// <summary>The children that take cells, in cell order.</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
        }
        if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    public Transform GetChild(int index)
    {
        var list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    /// <summary>The line runs right from the grid's origin.</summary>
    public void Reposition()
    {
        int along = 0;
        foreach (var child in GetChildList())
        {
            child.localPosition = new Vector3(cellWidth * along++, 0f, child.localPosition.z);
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : MonoBehaviour
{
    public bool repositionNow;

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    /// <summary>
    /// The row runs right from the table's origin, its top on the origin; inactive children take no
    /// cell. A cell is as wide as its child's widgets.
    /// </summary>
    public void Reposition()
    {
        float x = 0f;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            // The child's widgets, measured from the child's origin in the table's space.
            Vector2 min, max;
            NGUITools.WidgetBounds(transform, child, out min, out max);
            min -= (Vector2)child.localPosition;
            max -= (Vector2)child.localPosition;
            child.localPosition = new Vector3(x - min.x, -max.y, child.localPosition.z);
            x += max.x - min.x;
        }
    }
}
