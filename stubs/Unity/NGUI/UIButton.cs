// Stand-in for NGUI's UIButton: a button (a tap reaches its object's scripts through SendMessage).
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
