public class LController
{
    // The player's input, on until something turns it off.
    public static bool isEnabled = true;
}
