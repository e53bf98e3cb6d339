// Stand-in for UnityEngine.Camera: holds the texture it would render into (nothing is drawn).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public RenderTexture targetTexture { get; set; }
	}
}
