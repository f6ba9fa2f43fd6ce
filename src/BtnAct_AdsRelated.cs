/*
 * Routes UI button actions to sign-in, sharing, store, feedback, achievement, leaderboard and
 * reward-video calls on other scripts, and holds no logic beyond choosing which call to make.
 * Awake stores the instance in the static myScript so other scripts can reach it.
 */
using UnityEngine;
using Prime31;

public class BtnAct_AdsRelated : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so when several instances exist, the last one to wake is kept.
	/// </summary>
	public static BtnAct_AdsRelated myScript;
	public int Video10Var;
	void Awake()
	{
		myScript = this;
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Toggles Play Games sign-in. The flag is set before each call so it is already in place while
	/// sign-in or sign-out proceeds.
	/// </summary>
	public void Call_Authenticate()
	{

		if(PlayGameServices.isSignedIn())
		{
			GameConfigs2015.ShowAchievementsOnSignIn = false;
			PlayGameServices.signOut();
		}
		else
		{
			GameConfigs2015.ShowAchievementsOnSignIn = true;	
			PlayGameServices.authenticate();
		}
	}

	public void Call_Share()
	{
		gameConfigs.ShareNative300Games();
	}

	public void Call_MoreGames()
	{
		GameConfigs2015.moreGames();
		print ("MG Here");
	}
	public void Call_Like()
	{
		Application.OpenURL("https://www.facebook.com/timuzsolutions/");
		print ("Like Here");
	}
	
	public void Call_FbShare()
	{
		GameConfigs2015.share();
		print ("Fb Share Here");
	}

	public void Call_Feedback()
	{
		gameConfigs.mee.sendGmailFeedback("Feedback Car Simulator 3D-2016",string.Empty);
		print ("Feed Back Here");
	}

	public void Call_AchShow()
	{
		AdsManager.ShowAchievements();
	}

	public void Call_LbShow()
	{
		AdsManager.ShowLeaderBoard();
	}

	public void Call_Promo()
	{
		AdsManager.myScript.ShowPromoPopup("Enter Promo Code to get Coins, worth $5.99");
	}
	/// <summary>
	/// Count indexes InAppPurchaseManager.allSkus and must be in its range; for example, 0 buys the
	/// first SKU.
	/// </summary>
	public void Puchase_Check(int Count)
	{
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[Count]);
	}
	public void Call_FBWithOutId()
	{
		FB.Login("public_profile,email");
	}

	/// <summary>
	/// The type is stored before ShowRewardBasedVideo so it is already set when the video is shown.
	/// </summary>
	public void Call_RewardVideo(int Count)
	{
		GoogleMobileAdsDemoScript.myScript.SelectedRewardVideoType = Count;
		GoogleMobileAdsDemoScript.myScript.ShowRewardBasedVideo();
	}

	/// <summary>
	/// SelectedRewardVideoType is left unchanged here, so whatever type was last selected stays in
	/// effect.
	/// </summary>
	public void Watch10VideoBtnClicked()
	{
		Video10Var = 1;
		GoogleMobileAdsDemoScript.myScript.ShowRewardBasedVideo();
	}

}
