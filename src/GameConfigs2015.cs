/*
 * Once the Play Games signedInEvent fires, shows the achievements or leaderboard that were asked
 * for before sign-in, clearing each static flag so each shows once. Static helpers pass the game's
 * package name to a native more-games call or post its store link to Facebook, and the promo
 * callback credits its coins through AdsManager.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class GameConfigs2015 : MonoBehaviour {

	public static bool ShowAchievementsOnSignIn;
	public static bool ShowLeaderBoardsOnSignIn;
	public static List<int> RateLevels_ex = new List<int> { 3, 8, 15 };
	public static List<int> ShareLevels_ex = new List<int> { 5, 12 };

	void OnEnable () {
		PlayGameServices.signedInEvent += OnSignedIn;
	}

	void OnDisable () {
		PlayGameServices.signedInEvent -= OnSignedIn;
	}

	// Shows once what was asked for before the sign-in.
	void OnSignedIn () {
		if (ShowAchievementsOnSignIn) {
			ShowAchievementsOnSignIn = false;
			PlayGameServices.showAchievements();
		}
		if (ShowLeaderBoardsOnSignIn) {
			ShowLeaderBoardsOnSignIn = false;
			PlayGameServices.showLeaderboard(GSConfig.LeaderBoardID);
		}
	}

	public static void moreGames () {
		using (AndroidJavaClass cls = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) {
			cls.CallStatic("moreGames", gameConfigs.mee.gameName);
		}
	}

	public static void share () {
		FB.Feed("https://play.google.com/store/apps/details?id=" + gameConfigs.mee.gameName, "Come and play this game!");
	}

	// The native promo dialog answers with the coins the code is worth.
	public void OnPromoCodeCallFromNative (string coins) {
		// A non-numeric string throws FormatException before any coins are credited.
		AdsManager.myScript.InAppPacks_Succes(int.Parse(coins));
	}
}
