// Stand-in for UnityEngine.AudioSource: plays clips on its object (nothing is heard).
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
