/*
 * Groups a collider's center, size and owning game object in one record.
 */
using UnityEngine;

public class ColliderTransform 
{
	public Vector3 Center;
	public Vector3 Size;
	public GameObject ColliderObject;
}
