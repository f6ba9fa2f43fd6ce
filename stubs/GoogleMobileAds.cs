// Stand-in for the Google Mobile Ads network, which can't be reached here: a reward video plays at once.
using System;

namespace GoogleMobileAds
{
	public static class RewardVideo
	{
		public static event Action OnRewarded;

		public static void Show()
		{
			Console.WriteLine("Ad: reward video played");
			OnRewarded?.Invoke();
		}
	}
}
