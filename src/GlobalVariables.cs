/// <summary>
/// Holds the name of the PlayerPrefs key under which the coin total is saved.
/// </summary>
public class GlobalVariables {

	public static string sTotalCoins = "TotalCoins";
}
