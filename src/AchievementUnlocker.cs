/*
 * Unlocks the Play Games achievement at each index whose level target the saved UnlockedLevels
 * count has reached, so 15 unlocks the first two; Awake publishes the instance as myScript.
 */
using UnityEngine;
using Prime31;

public class AchievementUnlocker : MonoBehaviour {

	public static AchievementUnlocker myScript;
	public string[] AchievementIDs = { "achievement_5_levels", "achievement_15_levels", "achievement_25_levels" };
	public int[] LevelTargets = { 5, 15, 25 };

	void Awake () {
		myScript = this;
	}

	public void CheckAch_Unlock () {
		int levels = PlayerPrefs.GetInt("UnlockedLevels");
		for (int i = 0; i < LevelTargets.Length; i++) {
			if (levels >= LevelTargets[i])
				PlayGameServices.unlockAchievement(AchievementIDs[i]);
		}
	}
}
