// Stand-in for NGUI's UIRect: the base of widgets and panels, with an alpha.
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public virtual float alpha { get; set; } = 1f;
}
