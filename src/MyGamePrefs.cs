/// <summary>
/// Holds the PlayerPrefs keys that are set to 1 once the game is rated or shared.
/// </summary>
public class MyGamePrefs {

	public static string Is_Rated = "Is_Rated";
	public static string Is_Shared = "Is_Shared";
}
