// Stand-in for the JWT library's JsonWebToken (Encode/Decode of an HS256 token whose payload is JSON text).
using System;
using System.Security.Cryptography;
using System.Text;

namespace JWT
{
	public static class JsonWebToken
	{
		const string Header = "{\"alg\":\"HS256\",\"typ\":\"JWT\"}";

		public static string Encode(string json, string key)
		{
			string signingInput = Base64Url(Encoding.UTF8.GetBytes(Header)) + "." + Base64Url(Encoding.UTF8.GetBytes(json));
			return signingInput + "." + Base64Url(Sign(signingInput, key));
		}

		public static string Decode(string token, string key, bool verify)
		{
			string[] parts = token.Split('.');
			if (parts.Length != 3)
				throw new ArgumentException("Token must consist of 3 delimited by dot parts");
			// This stub never reads the header and always checks an HMAC-SHA256 signature, unlike
			// the library, which picks the algorithm that the header's alg names.
			if (verify && !CryptographicOperations.FixedTimeEquals(Sign(parts[0] + "." + parts[1], key), FromBase64Url(parts[2])))
				throw new CryptographicException("Invalid signature");
			return Encoding.UTF8.GetString(FromBase64Url(parts[1]));
		}

		static byte[] Sign(string signingInput, string key)
		{
			using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
				return hmac.ComputeHash(Encoding.UTF8.GetBytes(signingInput));
		}

		static string Base64Url(byte[] bytes)
		{
			return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		static byte[] FromBase64Url(string text)
		{
			string s = text.Replace('-', '+').Replace('_', '/');
			return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
		}
	}
}
