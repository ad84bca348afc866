/// <summary>
/// The PlayerPrefs keys of the game.
/// </summary>
public static class gameEnum
{
	public const string Score = "Score";
	public const string LevelsUnlocked = "LevelsUnlocked";
}
