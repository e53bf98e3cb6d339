// Stand-in for NGUI's UIWidget: a drawn element holding its depth, colour, alpha and size (nothing is drawn).
using UnityEngine;

public class UIWidget : UIRect
{
	public int depth { get; set; }
	public Color color { get; set; } = Color.white;

	/// <summary>The alpha of the colour, as in NGUI.</summary>
	public override float alpha
	{
		get { return color.a; }
		set
		{
			Color c = color;
			c.a = value;
			color = c;
		}
	}

	/// <summary>Asks for a redraw; nothing is drawn here.</summary>
	public void MarkAsChanged()
	{
	}
}
