public class GlobalVariables {

	// The PlayerPrefs key of the coin total.
	public static string sTotalUnlockedLevels = "TotalCoins";
}
