/*
 * Shows or hides every object in Buttons together; Awake publishes the instance as mee, which the
 * host uses to fill Buttons.
 */
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour {

	public static PlusButtonsAPIExample mee;
	public GameObject[] Buttons;

	void Awake () {
		mee = this;
	}

	public void ShowButtons () {
		foreach (GameObject button in Buttons)
			button.SetActive(true);
	}

	public void HideButtons () {
		foreach (GameObject button in Buttons)
			button.SetActive(false);
	}
}
