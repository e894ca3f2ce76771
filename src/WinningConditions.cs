/// <summary>
/// Static flag, false until set from outside.
/// </summary>
public class WinningConditions
{
    public static bool Maxlevelplayed;
}
