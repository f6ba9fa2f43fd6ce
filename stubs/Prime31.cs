// Stand-in for the Prime31 plug-ins of Google's sign-in and billing services, which can't be reached here.
using System;

namespace Prime31
{
	public static class PlayGameServices
	{
		static bool signedIn;
		public static event Action signedInEvent;

		public static bool isSignedIn() => signedIn;

		public static void authenticate()
		{
			signedIn = true;
			Console.WriteLine("Play Games: signed in");
			signedInEvent?.Invoke();
		}

		public static void signOut() { signedIn = false; Console.WriteLine("Play Games: signed out"); }
		public static void submitScore(string leaderboardId, long score, string tag) => Console.WriteLine("Play Games: score " + score + " to " + leaderboardId);
		public static void unlockAchievement(string achievementId) => Console.WriteLine("Play Games: " + achievementId + " unlocked");
		public static void showAchievements() => Console.WriteLine("Play Games: achievements shown");
		public static void showLeaderboard(string leaderboardId) => Console.WriteLine("Play Games: leaderboard " + leaderboardId + " shown");
	}

	public static class GoogleIAB
	{
		// The store answers unpaid; only a test's own call sets this.
		public static bool paid;
		public static event Action<string> purchaseSucceededEvent;

		public static void purchaseProduct(string sku)
		{
			Console.WriteLine("Billing: " + sku + (paid ? " paid" : " not paid"));
			if (paid) purchaseSucceededEvent?.Invoke(sku);
		}
	}
}
