// The start: does Unity's part for the game's scripts and prints what each job produced.
using System;
using System.Threading.Tasks;
using UnityEngine;

public static class Program
{
    public static async Task Main()
    {
        // Load comes first because LoadLevel empties the object list, so only objects made after
        // it survive, and the board and menus it creates set their static instances in Awake.
        Scene.Load("LevelSelection");
        Scene.Players();
        rayrotate ray = new GameObject("Ray").AddComponent<rayrotate>();
        scaleAnimation button = new GameObject("PlayButton").AddComponent<scaleAnimation>();
        button.scaleValue = 1.2f;
        string scales = "";
        for (int frame = 0; frame < 10; frame++)
        {
            // Each frame adds 0.125 s of game time, so the ten scales are samples taken 0.125 s
            // apart.
            await Scene.Frames(1);
            scales += $" {button.transform.localScale.x:0.00}";
        }
        Console.WriteLine($"After 10 frames, ray z {ray.transform.eulerAngles.z:0.0}; button scale by frame:{scales}");

        Console.WriteLine("Friends before the login: " + (parseScoreLoaderScript.CurrentPlayingFriends == null ? "null" : "set"));
        parseScoreLoaderScript.obj.SetAppFriendsArray();
        // This follows the same order as ParseScoreTests: friends first, then the level 3 query,
        // then two frames before the results are read.
        parseScoreLoaderScript.obj.getAllScoresFromParse(3);
        await Scene.Frames(2);
        parseScoreLoaderScript.CurrentPlayingFriends.ForEach(f => Console.WriteLine($"Friend {f.FBUserID} at level {f.CurrentLevel}"));
        Console.WriteLine("Level 3 board: " + string.Join(", ", Scene.Board()));

        Scene.Load("InGame");
        StoreManager.NoOfLives = 3;
        // Three lives, a login and counter 2 is the case PromptTests expects to show the invite
        // popup and turn input off.
        PlayerPrefs.SetInt("fbloginandinvite", 2);
        new GameObject("LevelStart").AddComponent<randomFBPopup>();
        await Scene.Frames(1);
        Console.WriteLine($"Level start, logged in: invite popup shown {FBMainMenu.Instance.invitePopup.activeSelf}, input on {LController.isEnabled}");
    }
}
