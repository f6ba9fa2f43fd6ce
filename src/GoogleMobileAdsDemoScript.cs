/*
 * Plays a reward video and, when RewardVideo reports the reward, credits through AdsManager the
 * coins at index SelectedRewardVideoType of RewardCoins, so type 1 gives 250.
 */
using UnityEngine;
using GoogleMobileAds;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static GoogleMobileAdsDemoScript myScript;
	public int SelectedRewardVideoType;
	public int[] RewardCoins = { 100, 250, 500 };

	void Awake () {
		myScript = this;
	}

	void OnEnable () {
		RewardVideo.OnRewarded += HandleRewarded;
	}

	void OnDisable () {
		RewardVideo.OnRewarded -= HandleRewarded;
	}

	public void ShowRewardBasedVideo () {
		RewardVideo.Show();
	}

	void HandleRewarded () {
		AdsManager.myScript.InAppPacks_Succes(RewardCoins[SelectedRewardVideoType]);
	}
}
