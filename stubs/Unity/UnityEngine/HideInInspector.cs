// Stand-in for UnityEngine.HideInInspector: marks a public field that no prefab sets (placeholders leave it alone).
using System;

namespace UnityEngine
{
	public sealed class HideInInspector : Attribute
	{
	}
}
