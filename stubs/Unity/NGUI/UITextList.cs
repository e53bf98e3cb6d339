// Stand-in for NGUI's UITextList: a scrolling list of text lines (Lines lets the host show them).
using System.Collections.Generic;
using UnityEngine;

public class UITextList : MonoBehaviour
{
	readonly List<string> lines = new List<string>();

	public float scrollValue { get; set; }

	public List<string> Lines
	{
		get { return lines; }
	}

	public void Clear()
	{
		lines.Clear();
	}

	public void Add(string text)
	{
		lines.Add(text);
	}
}
