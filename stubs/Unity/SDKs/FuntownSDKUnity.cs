// Stand-in for hk.com.funtown.FuntownSDKUnity: the publisher's SDK; each call is recorded so a run can see it, nothing is opened.
using System.Collections.Generic;
using UnityEngine;

namespace hk.com.funtown
{
	public static class FuntownSDKUnity
	{
		/// <summary>The SDK calls made, in order.</summary>
		public static readonly List<string> Calls = new List<string>();

		public static void OpenFuntownCustomerEnquiry()
		{
			Calls.Add("OpenFuntownCustomerEnquiry");
			Debug.Log("FuntownSDKUnity.OpenFuntownCustomerEnquiry");
		}
	}
}
