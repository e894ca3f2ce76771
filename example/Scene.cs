// Unity's part, for the example and the tests: the level's objects, the players, the login, frames.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Parse;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// The object starts inactive, so Find skips it and RunFrame runs none of its components;
    /// callers read activeSelf to see whether a script showed it.
    /// </summary>
    private static GameObject Hidden(string name)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }

    public static void Load(string level)
    {
        // This clears every object from an earlier Load or test, so only the objects made below
        // exist afterwards.
        Application.LoadLevel(level);
        TargetBoard board = new GameObject("TargetBoard").AddComponent<TargetBoard>();
        board.loadingFrndsTxt = Hidden("LoadingFrndsTxt");
        board.challengeMode = new GameObject("ChallengeMode");
        board.target = new GameObject("Target");
        board.freeDownloadGames = Hidden("FreeDownloadGames");
        board.blackImage = Hidden("BlackImage");
        board.fbPopup = Hidden("FBpopup");
        // The navigator gets its own hidden loading text, separate from the board's;
        // hideFrndsLoadingTxt picks one of the two by the level name.
        new GameObject("PopUpNavigator").AddComponent<PopUpNavigator>().loadingFrndsTxt = Hidden("LoadingFrndsTxt");
        new GameObject("FBMainMenu").AddComponent<FBMainMenu>().invitePopup = Hidden("InvitePopup");
        new GameObject("LevelSlider").AddComponent<SliderControlHorizontal>();
        new GameObject("ParseScoreLoader").AddComponent<parseScoreLoaderScript>().LoadProgress = new GameObject("LoadProgress");
    }

    // Me, logged in at level 4; friends ann, bob and cy (level 5 score only); a stranger.
    public static void Players()
    {
        // Table is static and outlives LoadLevel, so clearing it keeps repeated calls from adding
        // duplicate users.
        ParseUser.Table.Clear();
        Player("me", "Me", 4, 120);
        Player("ann", "Ann", 7, 340);
        Player("bob", "Bob", 4, 90);
        Player("stranger", "Stranger", 9, 999);
        // cy has only a level5 score, with no name and no levelsUnlocked, so no level 3 score
        // shows for cy and the level 5 board reads " 50".
        ParseUser cy = new ParseUser();
        cy["FBUserID"] = "cy";
        cy["level5"] = 50;
        ParseUser.Table.Add(cy);
        FB.IsLoggedIn = true;
        FB.UserId = "me";
        FBMainMenu.AppFriendIds = new List<string> { "ann", "bob", "cy" };
        parseScoreLoaderScript.PlayerCurrentLevel = 4;
    }

    private static void Player(string id, string name, int levelsUnlocked, int level3)
    {
        ParseUser user = new ParseUser();
        user["FBUserID"] = id;
        user["myname"] = name;
        user[StoreManager.levelsUnlockedStr] = levelsUnlocked;
        user["level3"] = level3;
        ParseUser.Table.Add(user);
    }

    // The backend answers off this thread, so each frame waits until its answers are taken in.
    public static async Task Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Application.RunFrame(0.125f);
            // This polls in 20 ms steps until the thread pool has no queued work, so answers the
            // frame set off are taken in before the next frame or the caller's checks.
            do await Task.Delay(20); while (ThreadPool.PendingWorkItemCount > 0);
        }
    }

    public static List<string> Board()
    {
        List<string> texts = new List<string>();
        // Entries are read from Entry0 upward until a name is not found, so a gap, or an inactive
        // or destroyed entry, ends the list there.
        for (GameObject entry; (entry = GameObject.Find("Entry" + texts.Count)) != null;)
            texts.Add(entry.GetComponent<Text>().text);
        return texts;
    }
}
