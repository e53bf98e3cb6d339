// Stand-in for UnityEngine.QualitySettings: the v-sync setting (held; nothing is drawn).
namespace UnityEngine
{
	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}
}
