// Stand-in for UnityEngine.AudioClip: a sound, held by name only (nothing is played).
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
