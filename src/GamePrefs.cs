/// <summary>
/// Key names shared by the code that reads and writes PlayerPrefs, as the tests do with MusicFX.
/// </summary>
public static class GamePrefs
{
    public const string GamePlayed = "GamePlayed";
    public const string MusicFX = "MusicFX";
    public const string HighScore = "HighScore";
    public const string CurrentScore = "CurrentScore";
}
