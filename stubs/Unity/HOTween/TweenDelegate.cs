// Stand-in for Holoville.HOTween.Core.TweenDelegate: the callback types of a tween.
namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}
