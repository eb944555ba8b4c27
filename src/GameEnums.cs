/// <summary>
/// PlayerPrefs keys of the game's progress and purchases.
/// </summary>
public class GameEnums {

	public const string unlockdGuns = "unlockdGuns";
	public const string TotalUnlockedMissions = "TotalUnlockedMissions";
	public const string NoAdsDone = "NoAdsDone";
}
