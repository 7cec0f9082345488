// Stand-in for NGUI: the widgets that the actions drive, as plain components holding their
// values. Nothing is drawn; UIGrid and UIScrollView move their transforms as described below.
using UnityEngine;

public class UILabel : Component
{
	public string text;
}

public class UISprite : Component
{
	public string spriteName;
	public Color color;
	public float fillAmount;
}

public class UISlider : Component
{
	public float value;
}

public class UIToggle : Component
{
	public bool value;
}

public class UIPopupList : Component
{
	public string value;
}

public class UIInput : Component
{
	public string value;
	public string defaultText;
}

public class UIButton : Component
{
	public Color defaultColor;
	public Color hover;
	public Color pressed;
	public GameObject tweenTarget;
	public string normalSprite;
}

public class UIDrawCall
{
	public enum Clipping { SoftClip, ConstrainButDontClip }
}

public class UIPanel : Component
{
	public UIDrawCall.Clipping clipping;
}

public static class Localization
{
	public static string language;
}

// Lays its children out row by row, maxPerLine to a row (0: all in one row).
public class UIGrid : Component
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;

	public void Reposition()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			int column = maxPerLine > 0 ? i % maxPerLine : i;
			int row = maxPerLine > 0 ? i / maxPerLine : 0;
			transform.GetChild(i).localPosition = new Vector3(column * cellWidth, -row * cellHeight, 0f);
		}
	}
}

// Remembers where its transform was when it was added, and goes back there on ResetPosition.
public class UIScrollView : Component
{
	private Vector3 startPosition;

	protected internal override void Awake()
	{
		startPosition = transform.localPosition;
	}

	public void ResetPosition()
	{
		transform.localPosition = startPosition;
	}
}
