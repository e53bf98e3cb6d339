// Stand-in for Facebook.Unity.ILoginResult: the answer to a Facebook login.
namespace Facebook.Unity
{
	public interface ILoginResult
	{
		bool Cancelled { get; }
		AccessToken AccessToken { get; }
	}
}
