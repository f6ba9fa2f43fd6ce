/*
 * Drives the game through Host.Run with typed lines, captures the console in a StringWriter and
 * checks the text that the scripts and stubs print. The constructor resets saved prefs, Facebook
 * and Play Games state, the paid flag and the platform, then rebuilds the scene, because these
 * statics outlive a test. Do clears the captured text first, so each assertion sees only its own
 * batch, while the stub clock carries over.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

// Each test starts the game anew and types lines to the host.
public class GameTests {

	StringWriter output = new StringWriter();
	FBLoginButton button;

	public GameTests () {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		FB.Logout();
		PlayGameServices.signOut();
		GoogleIAB.paid = false;
		Application.platform = RuntimePlatform.Android;
		Host.BuildScene();
		button = FBLoginButton.Obj;
	}

	string Do (string lines) {
		output.GetStringBuilder().Clear();
		// A line that cannot run prints the usage text instead of throwing, so later lines still
		// run.
		foreach (string line in lines.Split('\n'))
			Host.Run(line);
		return output.ToString();
	}

	/// <summary>
	/// Each row needs its text only somewhere in the output; coin packs add up, so 100 then 50
	/// saves TotalCoins = 150.
	/// </summary>
	[Theory]
	[InlineData("AdsManager PushLeaderBoardScore 1200", "score 1200 to leaderboard_id")]
	[InlineData("AdsManager HideGPlusBtn\nAdsManager ShowGPlusBtn", "GPlusButton2 hidden\nGPlusButton1 shown")]
	[InlineData("AdsManager InAppPacks_Succes 100\nAdsManager InAppPacks_Succes 50", "TotalCoins = 150")]
	[InlineData("BtnAct_AdsRelated Call_Promo", "showPromo(com.example.game, GameConfigs2015, OnPromoCodeCallFromNative,")]
	[InlineData("GameConfigs2015 OnPromoCodeCallFromNative 300", "TotalCoins = 300")]
	[InlineData("AdsManager ShowToast Hello", "showToastMessage(Hello)")]
	[InlineData("BtnAct_AdsRelated Call_Share", "shareApp(com.example.game)")]
	[InlineData("BtnAct_AdsRelated Call_MoreGames", "moreGames(com.example.game)")]
	[InlineData("BtnAct_AdsRelated Call_Like", "Opens https://www.facebook.com/")]
	[InlineData("BtnAct_AdsRelated Call_FbShare", "posted \"Come and play this game!\" https://play")]
	[InlineData("BtnAct_AdsRelated Call_Feedback", "Opens mailto:feedback@example.com?subject=Feedback%20")]
	[InlineData("BtnAct_AdsRelated Call_FBWithOutId", "logged in (public_profile,email)")]
	[InlineData("BtnAct_AdsRelated Call_RewardVideo 1\nBtnAct_AdsRelated Watch10VideoBtnClicked", "TotalCoins = 500")]
	public void LinesDoTheirJob (string lines, string shown) {
		Assert.Contains(shown, Do(lines));
	}

	[Fact]
	public void PageAdsRunAtOnceOrAfterTheirDelayOnAndroid () {
		Assert.Contains("runActions(MENU, 3)", Do("AdsManager MenuAd 3"));
		Assert.Contains("runActions(INGAME, 3)", Do("AdsManager IngameAd 3"));
		Assert.Contains("runActions(LEVELFAIL, 5)", Do("AdsManager LevelFailAd 5\nwait 0.5"));
		// The level-complete ad has not run after 2 s but has by 2.5 s, while the level-fail ad
		// has run by 0.5 s.
		Assert.DoesNotContain("runActions", Do("AdsManager LevelCompAd 4\nwait 2"));
		Assert.Contains("runActions(LEVELCOMPLETE, 4)", Do("wait 0.5"));
		// On the editor platform no native page call is made at all, even after the delays have
		// passed.
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.DoesNotContain("runActions", Do("AdsManager MenuAd 3\nAdsManager LevelFailAd 3\nwait 5"));
	}

	[Fact]
	public void SignInOncePerInstallAndToggled () {
		Assert.Contains("signed in", Do("AdsManager GP_Authentication"));
		PlayGameServices.signOut();
		// After a sign-out, GP_Authentication no longer signs in within this test, while the
		// button's Call_Authenticate toggles between sign-in and sign-out.
		Assert.DoesNotContain("signed in", Do("AdsManager GP_Authentication"));
		Assert.Contains("signed in", Do("BtnAct_AdsRelated Call_Authenticate"));
		Assert.Contains("signed out", Do("BtnAct_AdsRelated Call_Authenticate"));
	}

	[Fact]
	public void AchievementsAndLeaderboardShownAtOnceOrOnceAfterSignIn () {
		Assert.Contains("signed in\nPlay Games: achievements shown", Do("BtnAct_AdsRelated Call_AchShow"));
		PlayGameServices.signOut();
		Assert.EndsWith("signed in\nPlay Games: leaderboard leaderboard_id shown\n", Do("BtnAct_AdsRelated Call_LbShow"));
		PlayGameServices.signOut();
		// The request flag was cleared when it fired, so another sign-in shows nothing; once
		// signed in, the leaderboard shows at once.
		Assert.DoesNotContain("shown", Do("AdsManager GP_Authentication"));
		Assert.StartsWith("Play Games: leaderboard", Do("BtnAct_AdsRelated Call_LbShow"));
	}

	[Fact]
	public void UnlockAllRefreshesTheLiveScreens () {
		// Levels alone leave the car locks untouched; LevelLock5 is hidden, and Find skips
		// inactive objects, so it returns null.
		Assert.DoesNotContain("CarLock", Do("AdsManager UnlockAll_Levels"));
		Assert.Null(GameObject.Find("LevelLock5"));
		Assert.Contains("CarLock4 hidden", Do("AdsManager UnlockAll_Guns"));
		PlayerPrefs.DeleteAll();
		Do("AdsManager UnlockAll_GunsnLevels");
		Assert.True(PlayerPrefs.HasKey("UnlockedLevels") && PlayerPrefs.HasKey("Car4"));
	}

	[Fact]
	public void AchievementsUnlockedUpToTheLevelsReached () {
		// 15 meets the targets 5 and 15 but not 25.
		PlayerPrefs.SetInt("UnlockedLevels", 15);
		string shown = Do("AdsManager CheckAch");
		Assert.Contains("achievement_15_levels unlocked", shown);
		Assert.DoesNotContain("achievement_25", shown);
	}

	[Theory]
	[InlineData("CheckRate 3", "Is_Rated", "Opens market://details?id=com.example.game")]
	[InlineData("CheckShare 5", "Is_Shared", "shareApp(com.example.game)")]
	public void PromptAskedAtAListedLevelAfterTheDelayUnlessDone (string check, string key, string shown) {
		// 3 and 5 are listed in RateLevels_ex and ShareLevels_ex; with a delay of 2, nothing shows
		// after 1.5 s, and it shows once another 1 s has passed.
		Assert.DoesNotContain(shown, Do("AdsManager " + check + " 2\nwait 1.5"));
		Assert.Contains(shown, Do("wait 1"));
		Assert.DoesNotContain(shown, Do("AdsManager " + check + " 0\nwait 1"));
		PlayerPrefs.DeleteAll();
		Do("AdsManager " + check + " 1");
		// The key set while the call is pending still stops it, so the key is read when the call
		// fires.
		PlayerPrefs.SetInt(key, 1);
		Assert.DoesNotContain(shown, Do("wait 2"));
	}

	[Fact]
	public void PurchaseGrantsItsPackOnlyWhenPaid () {
		// Unpaid, the stub store raises no success event, so nothing is saved.
		Assert.DoesNotContain("Saved", Do("BtnAct_AdsRelated Puchase_Check 0"));
		GoogleIAB.paid = true;
		Assert.Contains("TotalCoins = 5000", Do("BtnAct_AdsRelated Puchase_Check 0"));
		Assert.DoesNotContain("Car1", Do("BtnAct_AdsRelated Puchase_Check 1"));
		Assert.Contains("Car1 = Unlock", Do("BtnAct_AdsRelated Puchase_Check 2"));
	}

	[Fact]
	public void DontDestroyKeepsItsObject () {
		Assert.True(GameObject.Find("DontDestroy").keptOnLoad);
	}

	[Fact]
	public void ConnectButtonLogsInAndOutAndItsLabelFollows () {
		Assert.Equal("Connect", button.LoginText.text);
		// Each click toggles the login, and the label reads Disconnect while logged in and Connect
		// after logging out.
		Assert.Contains("label: Disconnect", Do("FBLoginButton OnMouseDown\nwait 1"));
		Assert.Contains("logged out\nFBLoginButton label: Connect", Do("FBLoginButton OnMouseDown\nwait 1"));
	}

	[Fact]
	public void ShareButtonLogsInThenSharesOrInvites () {
		button.IsShare = true;
		// With IsShare the first click logs in, relabels the button Share It and posts; the next
		// click posts again rather than logging out.
		Assert.Contains("label: Share It\nFacebook: posted", Do("FBLoginButton OnMouseDown\nwait 1"));
		Assert.Contains("posted", Do("FBLoginButton OnMouseDown\nwait 1"));
		button.InviteFbShare = true;
		Assert.Contains("asked friends \"Come and play with me!\"", Do("FBLoginButton OnMouseDown\nwait 1"));
	}

	[Fact]
	public void ExtClickSharesOrTogglesTheLogin () {
		Assert.Contains("posted", Do("FBLoginButton extClick shareOnly\nwait 1"));
		Assert.Contains("logged out", Do("FBLoginButton extClick FBConnect_Login\nwait 1"));
	}

	[Fact]
	public void LoggedInButtonHidesUnlessInTheMenuWithRefBtn () {
		button.ShouldBeActive = false;
		button.RefBtn = new[] { new GameObject("Ref") };
		// With a RefBtn entry the button stays shown through login and logout; with none, logging
		// in hides it.
		Assert.DoesNotContain("hidden", Do("FBLoginButton OnMouseDown\nwait 1\nFBLoginButton OnMouseDown\nwait 1"));
		button.RefBtn = new GameObject[0];
		Assert.Contains("FBLoginButton hidden", Do("FBLoginButton OnMouseDown\nwait 1"));
	}

	[Fact]
	public void LivesAndScoresAskedBeforeLoginFollowIt () {
		button.IsAskForLives = true;
		button.ShowFriendsOnLoggedIn = true;
		// Both requests wait for the login; afterwards each pending flag is cleared, and the
		// stub's instant request callback has already closed the popup.
		string shown = Do("FBLoginButton OnMouseDown\nwait 1");
		Assert.Contains("asked friends \"Send me a life!\"", shown);
		Assert.Contains("Friends' scores: []", shown);
		Assert.False(FBMainMenu.OpenPopupOnLoggedIn || FBMainMenu.ShouldShowScores || FBMainMenu.IsFBPopupOpened);
	}
}
