// Stand-in for BestHTTP.HTTPRequestStates: where a request stands.
namespace BestHTTP
{
	public enum HTTPRequestStates
	{
		Initial,
		Processing,
		Finished,
		Error,
		Aborted,
		ConnectionTimedOut,
		TimedOut
	}
}
