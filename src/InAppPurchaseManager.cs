/*
 * Maps each successful billing purchase by its SKU's index in allSkus to 5000 coins, or to
 * AdsManager's UnlockAll_Levels, UnlockAll_Guns or UnlockAll_GunsnLevels; any other SKU grants
 * nothing. The handler is attached only while the script is enabled.
 */
using UnityEngine;
using Prime31;

public class InAppPurchaseManager : MonoBehaviour {

	public static string[] allSkus = { "coins_pack", "unlock_all_levels", "unlock_all_cars", "unlock_all" };

	void OnEnable () {
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	void OnDisable () {
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
	}

	void purchaseSucceeded (string sku) {
		if (sku == allSkus[0])
			AdsManager.myScript.InAppPacks_Succes(5000);
		else if (sku == allSkus[1])
			AdsManager.myScript.UnlockAll_Levels();
		else if (sku == allSkus[2])
			AdsManager.myScript.UnlockAll_Guns();
		else if (sku == allSkus[3])
			AdsManager.myScript.UnlockAll_GunsnLevels();
	}
}
