// Stand-in for UnityEngine.RenderTexture: a texture a camera renders into, held by its size only.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			name = string.Format("RenderTexture {0}x{1}", width, height);
		}
	}
}
