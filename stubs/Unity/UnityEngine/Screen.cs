// Stand-in for UnityEngine.Screen: the screen's size in pixels, as the last SetResolution left it (nothing is drawn, so full screen or not changes nothing).
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; } = 1920;

		public static int height { get; private set; } = 1080;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
