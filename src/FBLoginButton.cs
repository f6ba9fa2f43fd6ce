/*
 * Drives a login and share button. A tap punches its scale, and half a second later AfterClick
 * runs. If the user is not logged in, AfterClick sets FBMainMenu flags for what to do after login
 * and raises LoginEvent; otherwise it shares, invites or raises LoginEvent according to the
 * button's bool settings. LoggedInEventHandler is subscribed while the button is enabled and also
 * runs once in Start; it sets the label and may hide the button after login.
 */
using UnityEngine;

public class FBLoginButton : MonoBehaviour
{
	public delegate void Login();
	/// <summary>
	/// Static, so every button instance shares one subscriber list.
	/// </summary>
	public static event Login LoginEvent;
    public TextMesh LoginText;
	public GameObject[] RefBtn;
	public bool IsAskForLives;
    public bool IsShare;
    public bool IsBeatShare;
	public bool IsFactShare;
	public bool ShouldBeActive;
	public bool InviteFbShare;
	public bool InviteOnly;
	public bool ShowFriendsOnLoggedIn;
	public static FBLoginButton Obj;

	void Awake()
	{
		Obj = this;
	}
	
	void Start () {
		// Runs once here so the label matches the current login state before any LoggedInEvent
		// arrives.
		LoggedInEventHandler(FB.IsLoggedIn);
	}

	void openLvlselection()
	{
		if(PlusButtonsAPIExample.mee)
		{
			PlusButtonsAPIExample.mee.HideButtons();
		}		
	}

	/// <summary>
	/// Any other action does nothing; both paths wait 0.5 seconds before AfterClick.
	/// </summary>
	public void extClick(string action = "aa")
	{
		if(action == "shareOnly")
		{
			IsShare = true;
			Invoke("AfterClick",0.5f);
		}
		else if(action == "FBConnect_Login")
		{
			IsShare = false;
			Invoke("AfterClick",0.5f);
		}
	}

    void AfterClick()
    {
		// Any click while the popup is open does nothing.
		if(FBMainMenu.IsFBPopupOpened)
		{
			return;
		}

		Debug.Log(" fb : " + FB.IsLoggedIn);

		// When logged out, the flags record what to do once login succeeds, and the return means
		// no share or invite happens now.
		if(!FB.IsLoggedIn)
		{
			if (IsShare)
			{
				FBMainMenu.IsShareOnLoggedIn = true;
			}

			if (IsAskForLives)
			{
				FBMainMenu.OpenPopupOnLoggedIn = true;
			}

			if(ShowFriendsOnLoggedIn)
			{
				FBMainMenu.ShouldShowScores = true;
			}


			if(LoginEvent != null)
			{
				LoginEvent();
			}
			return;
		}

	    // Once logged in, an ask-for-lives button takes no further action here.
	    if(IsAskForLives)
	    {
		   if(FBMainMenu.IsFBPopupOpened)
		   {
				return;
		   }
	    }
	    else if (IsShare)
	    {
			if(!InviteFbShare)
			{
			    // Only a plain level-complete share is sent; beat and fact shares only log.
			    if (!IsBeatShare && !IsFactShare)
			    {
					FBMainMenu.Instance.ShareLevelComplete();
			    }
				Debug.Log("sharing..");
			}
			else
			{

				Debug.Log("invitesharing..");
				FBMainMenu.Instance.InviteShare();
			}
	    }
		else
		{
			// A logged-in InviteOnly button does nothing.
			if(!InviteOnly)
			{
		    	LoginEvent();
			}
		}
	    
    }
    void OnMouseDown()
	{
        // Taps are ignored while the subscribe popup is open; the 0.5 s delay matches the punch
        // animation time.
        if (!gameConfigs.IsSubscribePopupOpened)
        {
	        iTween.PunchScale(gameObject,iTween.Hash("x",0.2,"y",0.2,"time",0.5));
			Invoke("AfterClick",0.5f);
	        
        }

	}
    // to handle login/logout state
	void OnEnable()
    {
    	FBMainMenu.LoggedInEvent += LoggedInEventHandler;
    }
	void OnDisable()
    {
    	FBMainMenu.LoggedInEvent -= LoggedInEventHandler;
    }
	void OnDestroy()
	{
		FBMainMenu.LoggedInEvent -= LoggedInEventHandler;
	}
	// to update button text according to login/logout state
	void LoggedInEventHandler(bool isLoggedIn)
	{
        // With no label set, the handler does nothing, including any hiding.
        if(!LoginText)
        {
			return;
        }

		if (isLoggedIn)
		{
		    if(IsAskForLives) 
		    {
				LoginText.text = "Get Lives";	
		    }
            else if(IsShare) 
		    {
				LoginText.text = "Share It";	
		    }
		    else
		    {
				LoginText.text = "Disconnect";	
		    }

			// After login, the button hides unless ShouldBeActive is set; a button with RefBtn
			// entries stays visible only in the "Menu" scene.
			if(gameObject.activeInHierarchy){
				if(!ShouldBeActive)
				{
					if(RefBtn.Length<=0 ||Application.loadedLevelName != "Menu")
					    gameObject.SetActive(false);	
				}
				
			}
		}
		else
		{
		    // When logged out, share buttons keep their text, and ask-for-lives buttons end up
		    // showing "Get Lives".
		    if(!IsShare) 
			{
				LoginText.text = "Connect";
			}
          
		    if(IsAskForLives)
		    {
				LoginText.text = "Get Lives";
		    }
		}
	}	
}
