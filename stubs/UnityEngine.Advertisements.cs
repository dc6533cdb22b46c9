// Stand-in for the Unity Ads SDK (namespace UnityEngine.Advertisements): no Unity Ads game is set
// up here and there is no network, so no ad is ever ready.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return false;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads: show asked, no ad ready");
		}
	}
}
