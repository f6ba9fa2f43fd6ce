/*
 * Opens the store page to rate, or starts the native share, then saves the matching flag at once
 * without waiting for the outcome.
 */
using UnityEngine;

public class NativePopUp : MonoBehaviour {

	public static NativePopUp myScript;

	void Awake () {
		myScript = this;
	}

	public void Show_Rate1 () {
		Application.OpenURL("market://details?id=" + gameConfigs.mee.gameName);
		PlayerPrefs.SetInt(MyGamePrefs.Is_Rated, 1);
	}

	public void Show_Share () {
		gameConfigs.ShareNative300Games();
		PlayerPrefs.SetInt(MyGamePrefs.Is_Shared, 1);
	}
}
