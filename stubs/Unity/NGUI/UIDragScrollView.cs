// Stand-in for NGUI's UIDragScrollView: lets a drag on its object scroll the view (no input here).
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
