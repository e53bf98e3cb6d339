// Stand-in for BestHTTP.OnDownloadProgressDelegate: called on the frame loop as a reply's body arrives.
namespace BestHTTP
{
	public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);
}
