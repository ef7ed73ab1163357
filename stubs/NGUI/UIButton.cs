// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: the controls. A click is the OnClick message, as NGUI's input sends it: a test or
// host clicks with gameObject.SendMessage("OnClick"), which also reaches the game's own OnClick
// scripts on the object. UIButton then runs onClick with UIButton.current set; UIToggle flips its
// value, which runs onChange with UIToggle.current set. UIProgressBar (UISlider, UIScrollBar)
// runs onChange with UIProgressBar.current set when its value changes. UICamera, the input,
// sees no touches here.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    /// <summary>The button whose onClick is running.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public GameObject tweenTarget;
    public Color defaultColor = Color.white;
    public Color disabledColor = Color.gray;
    private bool enabledState = true;
    private string normalSpriteName;

    /// <summary>A disabled button ignores clicks.</summary>
    public bool isEnabled
    {
        get { return enabled && enabledState; }
        set { enabledState = value; }
    }

    /// <summary>The sprite shown normally: set on the target's UISprite.</summary>
    public string normalSprite
    {
        get { return normalSpriteName; }
        set
        {
            normalSpriteName = value;
            var sprite = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    protected virtual void Awake()
    {
        if (tweenTarget == null) tweenTarget = gameObject;
    }

    protected virtual void OnClick()
    {
        if (!isEnabled) return;
        var previous = current;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = previous; }
    }
}

public class UIToggle : MonoBehaviour
{
    /// <summary>The toggle whose onChange is running.</summary>
    public static UIToggle current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    /// <summary>Shown (alpha 1) while the toggle is on, hidden while off.</summary>
    public UIWidget activeSprite;
    private bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (state == value) return;
            state = value;
            if (activeSprite != null) activeSprite.alpha = value ? 1f : 0f;
            var previous = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = previous; }
        }
    }

    protected virtual void OnClick()
    {
        if (enabled) value = !value;
    }
}

public class UIProgressBar : MonoBehaviour
{
    /// <summary>The bar whose onChange is running.</summary>
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    public float alpha = 1f;
    private float valueState;

    /// <summary>0..1.</summary>
    public float value
    {
        get { return valueState; }
        set
        {
            value = Mathf.Clamp01(value);
            if (valueState == value) return;
            valueState = value;
            var previous = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = previous; }
        }
    }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }

public class UIInput : MonoBehaviour
{
    public string value = "";
}

/// <summary>NGUI's input: no touch or mouse reaches it in this stand-in.</summary>
public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject pressed;
    }

    /// <summary>The touch being handled; null when none is.</summary>
    public static MouseOrTouch currentTouch;

    public static bool IsPressed(GameObject go)
    {
        return currentTouch != null && currentTouch.pressed != null && currentTouch.pressed == go;
    }
}

/// <summary>Time without time scale, as NGUI's widgets use it.</summary>
public static class RealTime
{
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
