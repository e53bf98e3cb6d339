// Stand-in for UnityEngine.Transform: parent and children, local position and scale.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Moving an object under another one (or to the top) fires OnEnable/OnDisable when its active state changes.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform == value)
				{
					return;
				}
				bool wasActive = gameObject.activeInHierarchy;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				else
				{
					Engine.RemoveRoot(gameObject);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				else if (gameObject.isAsset == false)
				{
					Engine.AddRoot(gameObject);
				}
				Engine.ActiveChanged(gameObject, wasActive);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>A child by name, or a descendant by path ("Child/Leaf").</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.children.Find(child => child.gameObject.name == part);
				if (current == null)
				{
					return null;
				}
			}
			return current;
		}
	}
}
