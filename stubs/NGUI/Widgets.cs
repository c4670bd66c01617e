// Stand-in for NGUI (Tasharen): the widgets (UIRect, UIWidget, UILabel, UISprite, UITexture),
// UIButton, UIGrid and UIScrollView. Widgets hold their values; nothing is drawn, anchored or
// scrolled. UIGrid lays its children out in rows.
using System;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	[Serializable]
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
}

public class UIWidget : UIRect
{
	public int width = 100;
	public int height = 100;

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public FontStyle fontStyle = FontStyle.Normal;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Children in a row; 0 puts them all in one row.</summary>
	public int maxPerLine;

	/// <summary>Places the active children left to right, rows going down, in their order.</summary>
	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(cellWidth * x, -cellHeight * y, child.localPosition.z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				y++;
			}
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>Nothing scrolls on the stand-in, so there is nothing to reset.</summary>
	public void ResetPosition() { }
}
