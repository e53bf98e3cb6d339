/*
 * Six named categories from Log to Suspicious, valued zero through five by default.
 */
namespace gartaVel.Engine.Log
{
	public enum LogTypes
	{
		Log,
		Notice,
		Warning,
		Exception,
		Error,
		Suspicious
	}
}
