/*
 * Shows each level lock whose index reaches the saved UnlockedLevels count, so with 3 the first
 * three locks hide.
 */
using UnityEngine;

public class LevelUnlockSystem : MonoBehaviour {

	public static LevelUnlockSystem Instance;
	public GameObject[] LevelLocks;

	void Awake () {
		Instance = this;
	}

	public void SetUnlockedLevels () {
		int unlocked = PlayerPrefs.GetInt("UnlockedLevels");
		for (int i = 0; i < LevelLocks.Length; i++)
			LevelLocks[i].SetActive(i >= unlocked);
	}
}
