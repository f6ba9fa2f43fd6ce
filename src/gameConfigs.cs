/*
 * Holds the package name and the page names passed to the native plug-in. Each native call opens
 * one Java class by name, calls a static method on it and disposes the handle. The feedback mail
 * link percent-encodes subject and body, so a space becomes %20.
 */
using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	public static string MENU_page = "MENU";
	public static string INGAME_page = "INGAME";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE";
	public static string LEVELFAIL_page = "LEVELFAIL";
	public static float LcAdDelay;
	public static float LfAdDelay;
	public static bool IsSubscribePopupOpened;
	public string gameName = "com.example.game";

	void Awake () {
		mee = this;
	}

	// The native plug-in shows the ads of the page.
	public void runActions (string page, int level) {
		using (AndroidJavaClass cls = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) {
			cls.CallStatic("runActions", page, level);
		}
	}

	public void sendGmailFeedback (string subject, string body) {
		Application.OpenURL("mailto:feedback@example.com?subject=" + System.Uri.EscapeDataString(subject) + "&body=" + System.Uri.EscapeDataString(body));
	}

	public static void ShareNative300Games () {
		using (AndroidJavaClass cls = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) {
			// Static, so it reads the name through mee, which Awake must already have set.
			cls.CallStatic("shareApp", mee.gameName);
		}
	}
}
