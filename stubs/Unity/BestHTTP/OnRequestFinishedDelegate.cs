// Stand-in for BestHTTP.OnRequestFinishedDelegate: called on the frame loop when a request ends.
namespace BestHTTP
{
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
}
