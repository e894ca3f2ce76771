/// <summary>
/// Static lives count and the field key for a user's unlocked levels.
/// </summary>
public class StoreManager
{
    public static int NoOfLives;

    public static string levelsUnlockedStr = "levelsUnlocked";
}
