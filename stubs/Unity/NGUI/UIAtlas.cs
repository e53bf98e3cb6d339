// Stand-in for NGUI's UIAtlas: a sprite sheet, holding its texture and material.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial { get; set; }
	public Texture texture { get; set; }
}
