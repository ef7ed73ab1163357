// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: UIWidget, a rectangle of width x height around its pivot with a colour and a depth,
// and the widgets the game uses: UISprite (with UIAtlas), UITexture and UILabel. They keep the
// values set on them; nothing is drawn.
using System.Text.RegularExpressions;
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int depth;
    private int widthValue = 100;
    private int heightValue = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public int width { get { return widthValue; } set { widthValue = Mathf.Max(value, 2); } }

    public int height { get { return heightValue; } set { heightValue = Mathf.Max(value, 2); } }

    public Vector2 localSize { get { return new Vector2(width, height); } }

    /// <summary>Where the pivot lies in the rectangle: 0 left/bottom, 0.5 centre, 1 right/top.</summary>
    private Vector2 pivotOffset
    {
        get
        {
            int column = (int)pivot % 3, row = (int)pivot / 3;
            return new Vector2(column * 0.5f, 1f - row * 0.5f);
        }
    }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

    /// <summary>Bottom-left, top-left, top-right, bottom-right, around the pivot.</summary>
    private Vector3[] localCorners
    {
        get
        {
            var offset = pivotOffset;
            float x0 = -offset.x * width, y0 = -offset.y * height;
            float x1 = x0 + width, y1 = y0 + height;
            return new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            var corners = localCorners;
            for (int i = 0; i < 4; i++) corners[i] = transform.TransformPoint(corners[i]);
            return corners;
        }
    }

    protected override void OnAnchor()
    {
        var corners = localCorners;
        var parentTransform = transform.parent;
        var position = transform.localPosition;
        // The current edges in the parent's space stand for an edge that has no target.
        float left = position.x + corners[0].x, bottom = position.y + corners[0].y;
        float right = position.x + corners[2].x, top = position.y + corners[2].y;
        left = AnchorEdge(leftAnchor, parentTransform, true, left);
        right = AnchorEdge(rightAnchor, parentTransform, true, right);
        bottom = AnchorEdge(bottomAnchor, parentTransform, false, bottom);
        top = AnchorEdge(topAnchor, parentTransform, false, top);
        width = Mathf.RoundToInt(right - left);
        height = Mathf.RoundToInt(top - bottom);
        var offset = pivotOffset;
        transform.localPosition = new Vector3(left + offset.x * width, bottom + offset.y * height, position.z);
    }

    /// <summary>The anchored edge in the parent's space: between the target's edges, plus the pixels.</summary>
    private static float AnchorEdge(AnchorPoint anchor, Transform parentTransform, bool horizontal, float current)
    {
        if (anchor.target == null) return current;
        var rect = anchor.target.GetComponent<UIRect>();
        var corners = rect != null ? rect.worldCorners : new[] { anchor.target.position, anchor.target.position, anchor.target.position, anchor.target.position };
        Vector3 min = corners[0], max = corners[2];
        if (parentTransform != null)
        {
            min = parentTransform.InverseTransformPoint(min);
            max = parentTransform.InverseTransformPoint(max);
        }
        return horizontal ? Mathf.Lerp(min.x, max.x, anchor.relative) + anchor.absolute
                          : Mathf.Lerp(min.y, max.y, anchor.relative) + anchor.absolute;
    }
}

public abstract class UIBasicSprite : UIWidget
{
    private float fill = 1f;

    /// <summary>How much of a filled sprite shows, 0..1.</summary>
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;
}

/// <summary>A sprite sheet; only its material is kept.</summary>
public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Material material;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UILabel : UIWidget
{
    // Colour and style tags ([rrggbb], [rrggbbaa], [-], [b], [/b]...) take no room in the printed text.
    private static readonly Regex markup = new Regex(@"\[(?:[0-9A-Fa-f]{6}|[0-9A-Fa-f]{8}|-|/?[bisuc]|/?sub|/?sup)\]");

    private string textValue = "";
    private int fontSizeValue = 16;

    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public float floatSpacingY;

    public string text
    {
        get { return textValue; }
        set { textValue = value ?? ""; ProcessText(); }
    }

    public int fontSize
    {
        get { return fontSizeValue; }
        set { fontSizeValue = value; ProcessText(); }
    }

    /// <summary>Size of the text as printed (set by ProcessText).</summary>
    public Vector2 printedSize { get; private set; }

    /// <summary>The text as it is shown now (no wrapping is done here, so the text itself).</summary>
    public string processedText { get { return textValue; } }

    /// <summary>
    /// Measures the text with no font: a character below U+0100 takes half the font size, any
    /// other a whole one; lines are the font size high, floatSpacingY apart.
    /// </summary>
    public void ProcessText()
    {
        var lines = markup.Replace(textValue, "").Split('\n');
        float widest = 0f;
        foreach (var line in lines)
        {
            float lineWidth = 0f;
            foreach (var c in line) lineWidth += c < 0x100 ? fontSizeValue * 0.5f : fontSizeValue;
            widest = Mathf.Max(widest, lineWidth);
        }
        printedSize = new Vector2(widest, lines.Length * fontSizeValue + (lines.Length - 1) * floatSpacingY);
    }
}
