// Stand-in for UnityEngine.Material: a material, held by name only (nothing is drawn).
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
