/*
 * Hides each car lock whose car, named at the same index of UNLOCKALLCARS, is saved as "Unlock";
 * any other value, or none, keeps it shown.
 */
using UnityEngine;

public class CarSelectionHandler : MonoBehaviour {

	public static CarSelectionHandler Instance;
	public static string[] UNLOCKALLCARS = { "Car1", "Car2", "Car3", "Car4" };
	public GameObject[] CarLocks;

	void Awake () {
		Instance = this;
	}

	public void SetCarLockSystem () {
		for (int i = 0; i < CarLocks.Length; i++)
			CarLocks[i].SetActive(PlayerPrefs.GetString(UNLOCKALLCARS[i]) != "Unlock");
	}
}
