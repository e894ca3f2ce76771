// Stand-in for the Facebook SDK's sign-in, which is not rebuilt here: the host sets who is logged in.
public static class FB
{
    public static bool IsLoggedIn;
    public static string UserId;
}
