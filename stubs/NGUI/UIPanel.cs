// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UIPanel (alpha, depth, the clip region and its offset, moved by scroll views),
// UIDrawCall's clipping kinds, and UIRoot (the scaling settings and the pixel size they give).
using UnityEngine;

public class UIDrawCall
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
}

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    private float alphaValue = 1f;
    private Vector2 clipOffsetValue;

    public int depth;
    public int sortingOrder;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector2 clipSoftness = new Vector2(4f, 4f);
    /// <summary>Centre (x, y) and size (z, w) of the clip region, before the offset.</summary>
    public Vector4 baseClipRegion;
    /// <summary>Called whenever the clip offset changes.</summary>
    public OnClippingMoved onClipMove;

    public override float alpha { get { return alphaValue; } set { alphaValue = Mathf.Clamp01(value); } }

    public Vector2 clipOffset
    {
        get { return clipOffsetValue; }
        set
        {
            if (clipOffsetValue == value) return;
            clipOffsetValue = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    /// <summary>The camera that draws this panel's layer.</summary>
    public Camera anchorCamera { get { return NGUITools.FindCameraForLayer(gameObject.layer); } }

    /// <summary>
    /// The visible region in the panel's space: centre (x, y) and size (z, w). An unclipped panel
    /// is as large as the screen.
    /// </summary>
    internal Vector4 clipRegion
    {
        get
        {
            bool whole = clipping == UIDrawCall.Clipping.None;
            return new Vector4(baseClipRegion.x + clipOffsetValue.x, baseClipRegion.y + clipOffsetValue.y,
                whole ? Screen.width : baseClipRegion.z, whole ? Screen.height : baseClipRegion.w);
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            var region = clipRegion;
            float x0 = region.x - region.z * 0.5f, y0 = region.y - region.w * 0.5f;
            float x1 = x0 + region.z, y1 = y0 + region.w;
            return new[]
            {
                transform.TransformPoint(new Vector3(x0, y0)), transform.TransformPoint(new Vector3(x0, y1)),
                transform.TransformPoint(new Vector3(x1, y1)), transform.TransformPoint(new Vector3(x1, y0)),
            };
        }
    }
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

    public Scaling scalingStyle = Scaling.Flexible;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public bool fitWidth;
    public bool fitHeight = true;

    /// <summary>
    /// The virtual screen height: the real one when flexible, else the manual size fitted to the
    /// screen's shape (by width or by height, whichever the settings ask for and keeps it all in).
    /// </summary>
    private int activeHeight
    {
        get
        {
            if (scalingStyle == Scaling.Flexible) return Screen.height;
            float screenAspect = Screen.width / (float)Screen.height;
            float manualAspect = manualWidth / (float)manualHeight;
            bool byWidth = fitWidth && (!fitHeight || screenAspect < manualAspect);
            return byWidth ? Mathf.RoundToInt(manualWidth / screenAspect) : manualHeight;
        }
    }

    /// <summary>Virtual pixels per screen pixel.</summary>
    public float pixelSizeAdjustment { get { return activeHeight / (float)Screen.height; } }
}
