/*
 * Holds a single speech id string, null until set.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class ExplorationEventSpeechSpec
	{
		public string SpeechId;
	}
}
