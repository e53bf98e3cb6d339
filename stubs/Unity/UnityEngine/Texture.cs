// Stand-in for UnityEngine.Texture: an image, held by name only (nothing is drawn).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
