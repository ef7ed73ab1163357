// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UIGrid (children in cells of cellWidth x cellHeight, maxPerLine to a line, sorted as
// asked) and UITable (children in columns, each cell as large as its widgets). Both lay out on
// Start, on Reposition(), and in the next Update after repositionNow is set; then onReposition runs.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Arrangement { Horizontal, Vertical }

    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    /// <summary>Cells to a line before the next line starts; 0 puts all on one line.</summary>
    public int maxPerLine;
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
        switch (sorting)
        {
            case Sorting.Alphabetic: list.Sort((a, b) => string.CompareOrdinal(a.name, b.name)); break;
            case Sorting.Horizontal: list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x)); break;
            case Sorting.Vertical: list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y)); break;
            case Sorting.Custom: if (onCustomSort != null) list.Sort(onCustomSort); break;
        }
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

    /// <summary>Lines run right (Horizontal) or down (Vertical) from the grid's origin.</summary>
    public void Reposition()
    {
        int along = 0, line = 0;
        foreach (var child in GetChildList())
        {
            var z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * along, -cellHeight * line, z)
                : new Vector3(cellWidth * line, -cellHeight * along, z);
            if (++along >= maxPerLine && maxPerLine > 0)
            {
                along = 0;
                line++;
            }
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : MonoBehaviour
{
    /// <summary>Cells to a row; 0 puts all in one row.</summary>
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;
    public bool repositionNow;

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    /// <summary>
    /// Rows run down from the table's origin. A column is as wide as its widest child and a row as
    /// high as its highest, plus the padding on each side.
    /// </summary>
    public void Reposition()
    {
        var children = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf) children.Add(child);
        }
        int columnCount = columns > 0 ? columns : Mathf.Max(children.Count, 1);
        var mins = new Vector2[children.Count];
        var maxs = new Vector2[children.Count];
        var columnWidths = new float[columnCount];
        var rowHeights = new float[(children.Count + columnCount - 1) / columnCount];
        for (int i = 0; i < children.Count; i++)
        {
            // The child's widgets, measured from the child's origin in the table's space.
            NGUITools.WidgetBounds(transform, children[i], out mins[i], out maxs[i]);
            mins[i] -= (Vector2)children[i].localPosition;
            maxs[i] -= (Vector2)children[i].localPosition;
            columnWidths[i % columnCount] = Mathf.Max(columnWidths[i % columnCount], maxs[i].x - mins[i].x);
            rowHeights[i / columnCount] = Mathf.Max(rowHeights[i / columnCount], maxs[i].y - mins[i].y);
        }
        float y = 0f;
        for (int row = 0; row < rowHeights.Length; row++)
        {
            float x = 0f;
            for (int column = 0; column < columnCount && row * columnCount + column < children.Count; column++)
            {
                int i = row * columnCount + column;
                children[i].localPosition = new Vector3(x + padding.x - mins[i].x, -y - padding.y - maxs[i].y, children[i].localPosition.z);
                x += columnWidths[column] + padding.x * 2f;
            }
            y += rowHeights[row] + padding.y * 2f;
        }
    }
}
