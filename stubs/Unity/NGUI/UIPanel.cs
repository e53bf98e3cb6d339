// Stand-in for NGUI's UIPanel: a group of widgets with its own depth and alpha.
public class UIPanel : UIRect
{
	public int depth { get; set; }
}
