/*
 * Answers FBLoginButton's LoginEvent while enabled: if logged in, it logs out and reports false
 * through LoggedInEvent; otherwise it logs in and OnLoggedIn reports true. Static flags set before
 * the login make OnLoggedIn share, send a life request or print friends' scores, and each is
 * cleared before its action so it runs once. IsFBPopupOpened stays true until a request's callback
 * marks it closed.
 */
using UnityEngine;

public class FBMainMenu : MonoBehaviour {

	public delegate void LoggedIn(bool isLoggedIn);
	public static event LoggedIn LoggedInEvent;
	public static FBMainMenu Instance;
	public static bool IsFBPopupOpened;
	public static bool IsShareOnLoggedIn;
	public static bool OpenPopupOnLoggedIn;
	public static bool ShouldShowScores;

	void Awake () {
		Instance = this;
	}

	void OnEnable () {
		FBLoginButton.LoginEvent += OnLoginClicked;
	}

	void OnDisable () {
		FBLoginButton.LoginEvent -= OnLoginClicked;
	}

	void OnLoginClicked () {
		if (FB.IsLoggedIn) {
			FB.Logout();
			// Checked for null because raising an event that has no subscribers throws.
			if (LoggedInEvent != null)
				LoggedInEvent(false);
		}
		else {
			FB.Login("public_profile,email", OnLoggedIn);
		}
	}

	// Does once what the button asked for before the login.
	void OnLoggedIn () {
		if (LoggedInEvent != null)
			LoggedInEvent(true);
		if (IsShareOnLoggedIn) {
			IsShareOnLoggedIn = false;
			ShareLevelComplete();
		}
		if (OpenPopupOnLoggedIn) {
			OpenPopupOnLoggedIn = false;
			IsFBPopupOpened = true;
			FB.AppRequest("Send me a life!", () => IsFBPopupOpened = false);
		}
		if (ShouldShowScores) {
			ShouldShowScores = false;
			FB.API("/app/scores", scores => print("Friends' scores: [" + string.Join(", ", scores) + "]"));
		}
	}

	public void ShareLevelComplete () {
		FB.Feed("https://play.google.com/store/apps/details?id=" + gameConfigs.mee.gameName, "I completed a level!");
	}

	public void InviteShare () {
		IsFBPopupOpened = true;
		FB.AppRequest("Come and play with me!", () => IsFBPopupOpened = false);
	}
}
