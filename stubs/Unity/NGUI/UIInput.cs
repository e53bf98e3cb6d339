// Stand-in for NGUI's UIInput: a text field holding its value and selection.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public enum KeyboardType
	{
		Default = 0,
		NumberPad = 4
	}

	public KeyboardType keyboardType = KeyboardType.Default;

	public string value { get; set; } = string.Empty;
	public bool isSelected { get; set; }
}
