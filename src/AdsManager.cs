/*
 * A persistent singleton routes ad, sign-in, leaderboard, unlock and prompt requests to other game
 * systems. Ad methods act only on Android. They store the level in LevelCount and call
 * gameConfigs.mee.runActions with a page constant, either at once (menu, in-game) or later through
 * Invoke (level complete, level fail), whose callbacks read LevelCount back. Leaderboard and
 * achievement calls open their screen when signed in, and otherwise set a GameConfigs2015 flag and
 * start authentication. Rate and share prompts are scheduled only while their PlayerPrefs key is
 * absent.
 */
using UnityEngine;

using Prime31;

public class AdsManager : MonoBehaviour {

    int LevelCount;
    public static AdsManager myScript;

    void Awake() {

        // The static reference is set here, so other scripts calling through myScript need this
        // object to have woken first. DontDestroyOnLoad keeps it across scene loads.
        myScript = this;
        DontDestroyOnLoad(gameObject);

    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Call_MenuAdStuff(int CurrentLevel){

		
	}






	
	public void MenuAd (int CurrentLevel)
	{

		
		if (Application.platform == RuntimePlatform.Android) {

            LevelCount = CurrentLevel;

            if(gameConfigs.mee)
                gameConfigs.mee.runActions(gameConfigs.MENU_page, CurrentLevel);
        }
    }


    public void IngameAd(int CurrentLevel)
    {


        if (Application.platform == RuntimePlatform.Android)
        {

            LevelCount = CurrentLevel;

            if(gameConfigs.mee)
                gameConfigs.mee.runActions(gameConfigs.INGAME_page, CurrentLevel);
        }
    }
	
	
	
	   
	public void LevelCompAd(int CurrentLevel){

		
		if (Application.platform == RuntimePlatform.Android) {

            LevelCount = CurrentLevel;
            // The delayed callback reads LevelCount when it fires, so another ad call before then
            // overwrites the reported level. With LcAdDelay of 1, LC_WITH_DELAY runs 3.5 seconds
            // later.
            Invoke ("LC_WITH_DELAY", gameConfigs.LcAdDelay + 2.5f);
        }
	}

    
    
    public void LevelFailAd(int CurrentLevel){

		
		if (Application.platform == RuntimePlatform.Android) {
            LevelCount = CurrentLevel;
            // The failure path adds only 0.5 seconds, so with LfAdDelay of 1 the callback runs
            // after 1.5 seconds.
            Invoke ("LF_WITH_DELAY", gameConfigs.LfAdDelay + 0.5f);

        }
	}



	public void LC_WITH_DELAY(){

        if(gameConfigs.mee)
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,LevelCount);
    }


    public void LF_WITH_DELAY()
    {

        if (gameConfigs.mee)
            gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, LevelCount);
    }












	public  void PushLeaderBoardScore(long score)
	{
		PlayGameServices.submitScore(GSConfig.LeaderBoardID,score,string.Empty);
	}
	
	public  void Call_GPAuthenticate()
	{
        if(PlayGameServices.isSignedIn() == true)
        {
			// The flag is true only on the branch that starts authentication.
			GameConfigs2015.ShowAchievementsOnSignIn = false;
		}
        else{
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			PlayGameServices.authenticate();
		}
		
	}
	
	public void GP_Authentication(){
				
		// Authentication runs only on the first launch, since the key's presence, not its value,
		// marks that it was attempted.
		if(!PlayerPrefs.HasKey("PlayingForFirstTime"))
		{
			PlayGameServices.authenticate();
			PlayerPrefs.SetInt("PlayingForFirstTime",1);
			
		}
	}

	
	
	public static void ShowAchievements()
	{
        if(PlayGameServices.isSignedIn() == true)
        {
				GameConfigs2015.ShowAchievementsOnSignIn = false;
				PlayGameServices.showAchievements();
		}
        else{
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			PlayGameServices.authenticate();
		}
		
	
	}
	
	public static void ShowLeaderBoard()
	{

        if(PlayGameServices.isSignedIn() == true)
        {
			GameConfigs2015.ShowLeaderBoardsOnSignIn = false;
			PlayGameServices.showLeaderboard(GSConfig.LeaderBoardID);
		}
        else{
			GameConfigs2015.ShowLeaderBoardsOnSignIn = true;
			PlayGameServices.authenticate();
		}
		
	}
	
	public static void ShowGPlusBtn()
	{
		PlusButtonsAPIExample.mee.ShowButtons();	
	}
	
	public static void HideGPlusBtn()
	{
		PlusButtonsAPIExample.mee.HideButtons();
	}
	
	
	
	public void InAppPacks_Succes(int CoinsCount)
	{
		// GetInt returns 0 for a missing key, so the first purchase starts the total from
		// CoinsCount.
		PlayerPrefs.SetInt(GlobalVariables.sTotalCoins,PlayerPrefs.GetInt(GlobalVariables.sTotalCoins)+CoinsCount);

		
		
	}
	
	
	public void UnlockAll_Levels()
	{
        // The stored count is written even when no LevelUnlockSystem exists. The refresh only
        // updates a live instance.
        PlayerPrefs.SetInt("UnlockedLevels",25);
        if(LevelUnlockSystem.Instance != null)
        {
			LevelUnlockSystem.Instance.SetUnlockedLevels();
		}
		
	}
	
	
	
	public void UnlockAll_Guns()
	{
		// Every key in UNLOCKALLCARS is set to the string "Unlock". The selection screen then
		// rebuilds its lock state if it is loaded.
		for(int i = 0 ; i < CarSelectionHandler.UNLOCKALLCARS.Length;i++)
		{
		PlayerPrefs.SetString(CarSelectionHandler.UNLOCKALLCARS[i],"Unlock");
		     
		}
		
		if(CarSelectionHandler.Instance != null)
		{
			print("unlocked cars?----");
				CarSelectionHandler.Instance.SetCarLockSystem();
		}
		
	}
	
	
	
	
	public void UnlockAll_GunsnLevels()
	{
	
		UnlockAll_Levels();
		UnlockAll_Guns();
	
		
		
	}
	
	public void CheckAch ()
	{
		
		AchievementUnlocker.myScript.CheckAch_Unlock ();
		
	}

	public void Push_LB(int Value)
	{
		PlayGameServices.submitScore(GSConfig.LeaderBoardID,Value,string.Empty);
		print("Score Push Here");
		
	}









	
	
	

	public void CheckRate(int CurrentLevel,float Delay){

		if (!PlayerPrefs.HasKey (MyGamePrefs.Is_Rated)) {

			
			// Invoke runs once per matching entry, so a level listed twice schedules the prompt
			// twice.
			for(int i=0;i<GameConfigs2015.RateLevels_ex.Count;i++)
			{
				
				
				if(GameConfigs2015.RateLevels_ex[i] == CurrentLevel){

					Invoke ("CallRateAfterDelay", Delay);
				}
				
			}		
			
		}
	}
	
	
	
	public void CheckShare(int CurrentLevel,float Delay){

		if (!PlayerPrefs.HasKey (MyGamePrefs.Is_Shared)) {

			
			for(int i=0;i<GameConfigs2015.ShareLevels_ex.Count;i++)
			{
				
				if(GameConfigs2015.ShareLevels_ex[i] == CurrentLevel){

					Invoke ("CallShareAfterDelay", Delay);
				}
				
			}		
			
		}
	}
	
	void CallRateAfterDelay(){
		// The key is checked again when the delay ends, so a key set during the wait stops the
		// popup.
		if (!PlayerPrefs.HasKey (MyGamePrefs.Is_Rated)) {
			
			NativePopUp.myScript.Show_Rate1 ();

		}
		
	}
	
	
	void CallShareAfterDelay(){
		if (!PlayerPrefs.HasKey (MyGamePrefs.Is_Shared)) {
			
			NativePopUp.myScript.Show_Share ();

		}
	}



	public void ShowPromoPopup(string Description) {
        
		
		Debug.Log("Showing Rate popup");
		// The using block disposes the Java class handle after the static call. The call passes
		// the game name, an object name and a method name along with the description.
		using (AndroidJavaClass cls_webViewClass = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			cls_webViewClass.CallStatic("showPromo", gameConfigs.mee.gameName, "GameConfigs2015", "OnPromoCodeCallFromNative", Description);
			

		}
	}
	
	public void ShowToast(string message)
	{
		Debug.Log("Showing Rate popup");
		using (AndroidJavaClass cls_webViewClass = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			// This call needs the Java runtime and the named class, which exist only in an Android
			// build.
			cls_webViewClass.CallStatic("showToastMessage", message);
		}
	}

}
