// Plain stand-in for the Input.Touches gesture asset (IT_Gesture with its gesture events, and the
// Tap, DragInfo, SwipeInfo and PinchInfo it hands to them). There is no touch screen here: the
// events are kept for the game's handlers to subscribe to; only a test's own call to the tap and
// drag methods below raises a tap or a drag, as a finger on the screen would.
using System;
using UnityEngine;

public class IT_Gesture : MonoBehaviour
{
    public static IT_Gesture instance;

    public static event Action<Tap> onLongTapE;

    public static event Action<Vector2> onShortTapE;

    public static event Action<Vector2> onTouchDownE;

    public static event Action<Vector2> onMouse1DownE;

    public static event Action<DragInfo> onDraggingStartE;

    public static event Action<DragInfo> onDraggingE;

    public static event Action<DragInfo> onDraggingEndE;

    public static event Action<SwipeInfo> onSwipeStartE;

    public static event Action<SwipeInfo> onSwipingE;

    public static event Action<SwipeInfo> onSwipeEndE;

    public static event Action<PinchInfo> onPinchE;

    void Awake()
    {
        instance = this;
    }

    /// <summary>For tests: a finger taps the screen at this position.</summary>
    public static void ShortTapForTest(Vector2 pos)
    {
        if (onShortTapE != null) onShortTapE(pos);
    }

    /// <summary>For tests: a finger touches the screen and starts to drag.</summary>
    public static void DragStartForTest(DragInfo dragInfo)
    {
        if (onDraggingStartE != null) onDraggingStartE(dragInfo);
    }

    /// <summary>For tests: one step of the drag.</summary>
    public static void DragForTest(DragInfo dragInfo)
    {
        if (onDraggingE != null) onDraggingE(dragInfo);
    }

    /// <summary>For tests: the finger leaves the screen.</summary>
    public static void DragEndForTest(DragInfo dragInfo)
    {
        if (onDraggingEndE != null) onDraggingEndE(dragInfo);
    }
}

/// <summary>A tap gesture; the game reads none of its data.</summary>
public class Tap
{
}

/// <summary>One step of a drag: the screen position and its move since the last step.</summary>
public class DragInfo
{
    public Vector2 pos;
    public Vector2 delta;
}

/// <summary>A swipe from its start point to its end point on the screen.</summary>
public class SwipeInfo
{
    public Vector2 startPoint;
    public Vector2 endPoint;
}

/// <summary>A pinch step: how far the two fingers moved together or apart.</summary>
public class PinchInfo
{
    public float magnitude;
}
