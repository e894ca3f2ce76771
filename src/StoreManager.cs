public class StoreManager
{
    public static int NoOfLives;

    // The user field that holds the levels unlocked.
    public static string levelsUnlockedStr = "levelsUnlocked";
}
