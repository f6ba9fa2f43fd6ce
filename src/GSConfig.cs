/// <summary>
/// Holds the leaderboard ID that GameConfigs2015 passes to showLeaderboard after sign-in.
/// </summary>
public class GSConfig {

	public static string LeaderBoardID = "leaderboard_id";
}
