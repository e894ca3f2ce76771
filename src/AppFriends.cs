// A friend, or the player, with the level they have reached.
public class AppFriends
{
    public int CurrentLevel;
    public string FBUserID;
}
