/*
 * Runs the score loader against the in-memory players from Scene.Players and checks the friends
 * list and leaderboard it builds. LevelBoard loads a level, sets the friends and starts the level
 * 3 query. It records whether the board's loading text was active right after that call, then runs
 * two frames so the answers are taken in.
 */
using System.Threading.Tasks;
using Parse;
using Xunit;

public class ParseScoreTests
{
    // Tells whether LevelSelection's loading text showed at once.
    private static async Task<bool> LevelBoard(string level)
    {
        Scene.Load(level);
        Scene.Players();
        parseScoreLoaderScript.obj.SetAppFriendsArray();
        parseScoreLoaderScript.obj.getAllScoresFromParse(3);
        bool loadingShown = TargetBoard.obj.loadingFrndsTxt.activeSelf;
        await Scene.Frames(2);
        return loadingShown;
    }

    [Fact]
    public async Task FriendsLevelsLeaveOutMyLevelAndPutMeLast()
    {
        await LevelBoard("LevelSelection");
        // Among the friends only ann at level 7 is expected; bob shares my level 4, and my own
        // entry comes last.
        Assert.Equal(new[] { "ann 7", "me 4" },
            parseScoreLoaderScript.CurrentPlayingFriends.ConvertAll(f => f.FBUserID + " " + f.CurrentLevel));
    }

    [Fact]
    public async Task LevelBoardListsFriendsBestFirst()
    {
        Assert.True(await LevelBoard("LevelSelection"));
        // The board is sorted by level 3 score, and the stranger and cy are not on it.
        Assert.Equal(new[] { "Ann 340", "Me 120", "Bob 90" }, Scene.Board());
        Assert.False(TargetBoard.obj.loadingFrndsTxt.activeSelf || parseScoreLoaderScript.obj.LoadProgress.activeSelf);
    }

    [Fact]
    public async Task InGameBoardIsRebuiltForEachLevelClearedWhenLoggedOutAndLeavesNoLoadingText()
    {
        await LevelBoard("InGame");
        parseScoreLoaderScript.obj.getAllScoresFromParse(5);
        await Scene.Frames(2);
        // The level 5 board holds only cy, who has no name, and the level 3 entries are gone.
        Assert.Equal(new[] { " 50" }, Scene.Board());

        FB.IsLoggedIn = false;
        parseScoreLoaderScript.obj.getAllScoresFromParse(3);
        // Logged out, the board must be empty at once, without running a frame.
        Assert.Empty(Scene.Board());

        FB.IsLoggedIn = ParseUser.Offline = true;
        parseScoreLoaderScript.obj.getAllScoresFromParse(3);
        await Scene.Frames(10);
        // Offline is reset before the assert, so a failing assert cannot leave every later query
        // failing.
        ParseUser.Offline = false;
        Assert.False(PopUpNavigator.obj.loadingFrndsTxt.activeSelf);
    }
}
