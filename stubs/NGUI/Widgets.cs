// Replacement for the NGUI widget library: rects, widgets (labels, sprites, textures), panels and the root.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    [SerializeField] Transform mAnchor;
    [SerializeField] Vector3 mAnchorOffset;

    public abstract float alpha { get; set; }

    // Anchored to another object: keeps the world offset it had when anchored.
    public void SetAnchor(GameObject go) { mAnchor = go != null ? go.transform : null; ResetAnchors(); }
    public void ResetAnchors() { if (mAnchor != null) mAnchorOffset = transform.position - mAnchor.position; }

    protected virtual void LateUpdate()
    {
        if (mAnchor != null) transform.position = mAnchor.position + mAnchorOffset;
    }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] Color mColor = Color.white;
    [SerializeField] int mWidth = 100, mHeight = 100, mDepth;
    [SerializeField] Pivot mPivot = Pivot.Center;

    public Color color { get => mColor; set => mColor = value; }
    public override float alpha { get => mColor.a; set => mColor.a = Mathf.Clamp01(value); }
    public int width { get => mWidth; set => mWidth = Mathf.Max(0, value); }
    public int height { get => mHeight; set => mHeight = Mathf.Max(0, value); }
    public int depth { get => mDepth; set => mDepth = value; }
    public Pivot pivot { get => mPivot; set => mPivot = value; }
    public Vector2 localSize => new Vector2(mWidth, mHeight);

    // Where the widget's origin sits inside its rect: (0,0) bottom-left .. (1,1) top-right.
    public Vector2 pivotOffset => new Vector2((int)pivot % 3 * 0.5f, 1f - (int)pivot / 3 * 0.5f);

    public void SetDimensions(int w, int h) { width = w; height = h; }

    public virtual void MakePixelPerfect()
    {
        // Only the position is rounded; NGUI's widget also resets the local scale to unit size
        // here.
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
    }
}

public class UIFont : MonoBehaviour { }

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] bool mEncoding = true;
    [SerializeField] UIFont mFont;
    [SerializeField] int mFontSize = 16;

    public string text { get => mText; set => mText = value ?? ""; }
    public bool supportEncoding { get => mEncoding; set => mEncoding = value; }
    public UIFont bitmapFont { get => mFont; set => mFont = value; }
    public int fontSize { get => mFontSize; set => mFontSize = value; }
}

public class UIBasicSprite : UIWidget
{
    [SerializeField] float mFill = 1f;
    public float fillAmount { get => mFill; set => mFill = Mathf.Clamp01(value); }
}

public class UISpriteData
{
    public string name;
    public int width, height;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public UISpriteData GetSprite(string name) => spriteList.Find(s => s.name == name);
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    [SerializeField] string mSpriteName;

    public string spriteName { get => mSpriteName; set => mSpriteName = value; }

    public UISpriteData GetAtlasSprite() => atlas != null && spriteName != null ? atlas.GetSprite(spriteName) : null;

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sp = GetAtlasSprite();
        if (sp != null) SetDimensions(sp.width, sp.height);
    }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get => mTexture; set => mTexture = value; }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mainTexture != null) SetDimensions(mainTexture.width, mainTexture.height);
    }
}

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Vector4 mClipRegion;
    [SerializeField] Vector2 mClipOffset;

    public int depth { get => mDepth; set => mDepth = value; }
    public int startingRenderQueue = 3000;
    /// <summary>
    /// The value is only stored; NGUI multiplies a panel's alpha into its widgets, and nothing here
    /// reads it.
    /// </summary>
    public override float alpha { get => mAlpha; set => mAlpha = Mathf.Clamp01(value); }
    // Clip rect: x,y centre and z,w size (zero size: no clipping, the screen is the view).
    public Vector4 baseClipRegion { get => mClipRegion; set => mClipRegion = value; }
    public Vector2 clipOffset { get => mClipOffset; set => mClipOffset = value; }

    public Vector2 GetViewSize() => baseClipRegion.z > 0f && baseClipRegion.w > 0f
        ? new Vector2(baseClipRegion.z, baseClipRegion.w) : new Vector2(Screen.width, Screen.height);

    // Offset that brings the content rect [min,max] (panel space) into the view: content larger than
    // the view must cover it, smaller content must lie inside it.
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector2 size = GetViewSize();
        Vector2 centre = new Vector2(baseClipRegion.x, baseClipRegion.y) + clipOffset;
        return new Vector3(Constrain(min.x, max.x, centre.x - size.x * 0.5f, centre.x + size.x * 0.5f),
                           Constrain(min.y, max.y, centre.y - size.y * 0.5f, centre.y + size.y * 0.5f), 0f);
    }

    static float Constrain(float min, float max, float viewMin, float viewMax)
    {
        bool larger = max - min > viewMax - viewMin;
        if (larger ? min > viewMin : min < viewMin) return viewMin - min;
        if (larger ? max < viewMax : max > viewMax) return viewMax - max;
        return 0f;
    }
}

/// <summary>
/// An empty component in this stub; NGUI's UIRoot scales its children to fit the screen.
/// </summary>
public class UIRoot : MonoBehaviour { }
