// Stand-in for Unity Ads: initializing and showing an ad only print what they do.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads: initialized for " + gameId);
		}

		public static void Show() { Debug.Log("Unity Ads: ad shown"); }
	}
}
