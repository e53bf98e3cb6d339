// Stand-in for BestHTTP.HTTPMethods: the request methods called.
namespace BestHTTP
{
	public enum HTTPMethods
	{
		Get,
		Post
	}
}
