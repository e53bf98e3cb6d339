// Stand-in for NGUI's UIProgressBar: a bar holding a value from 0 to 1.
using System;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float current = 1f;

	public float value
	{
		get { return current; }
		set { current = Math.Clamp(value, 0f, 1f); }
	}
}
