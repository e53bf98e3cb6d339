// Stand-in for UnityEngine.SerializeField: marks a private field that a prefab sets.
using System;

namespace UnityEngine
{
	public sealed class SerializeField : Attribute
	{
	}
}
