/*
 * Loads friends' progress and per-level leaderboard scores from Parse for the Facebook-logged-in
 * player and hands them to the horizontal level slider. SetAppFriendsArray must run first, because
 * both queries only run once AppFriendsIDAry holds the local user's ID and friend IDs. The Parse
 * callbacks only store results and raise the callSlider and visibleList flags. Update polls these
 * flags each frame and calls createSlider, which passes the count, level number and users to the
 * slider. The static obj field is set in Awake so other scripts can reach the active instance.
 */
using UnityEngine;
using System.Collections;
using Parse;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class parseScoreLoaderScript : MonoBehaviour
{
	/// <summary>
	/// Number of users in results, counted in the query callback and used by createSlider as the
	/// slider's button count.
	/// </summary>
	private int noOfItems;
	public bool callSlider;
    private IEnumerable<ParseUser> results;
    public GameObject LoadProgress;
    private int LevelNo;

	public static parseScoreLoaderScript obj;

	public bool visibleList;

    //================ Get the players at current level, currently playing ====================

    private static string[] AppFriendsIDAry;

    public static int PlayerCurrentLevel;

    private static List<AppFriends> currentPlayingFriends;

    /// <summary>
    /// When the list is still null, this starts the friends query and returns at once, so the
    /// caller can still get null until the asynchronous query has finished.
    /// </summary>
    public static List<AppFriends> CurrentPlayingFriends
    {

        get
        {
            if (currentPlayingFriends == null)
            {
                GetPlayersIDWithLevel();

                Debug.Log("No Friends are playing this game");
            }
            return currentPlayingFriends;
        }
    }

    void Awake()
	{
		obj = this;
	}

	void Start()
	{
	}

	void Update()
	{
		// Both flags are set together by the score query callback, so the slider is built on a
		// frame after the results arrive and not inside the callback.
		if (callSlider && visibleList == true)
		{
            callSlider = false;
				Invoke ("createSlider", 0.0f);	
			LoadProgress.SetActive(false);

	
        }
	}
	
	//================ Setting AppFriendsArray by taking friends Id from FB login ============
	public void SetAppFriendsArray()
	{
		List<string> fbAppFriends = new List<string>();
        
        // The local user's ID goes first, followed by each friend ID.
        fbAppFriends.Add(FB.UserId);
        foreach (string frnd in FBMainMenu.AppFriendIds)
        {
            fbAppFriends.Add(frnd);
        }

		AppFriendsIDAry = fbAppFriends.ToArray();
        
        GetPlayersIDWithLevel();
    }

    //==================== Query the Parse data base to get the players at playing at current Level =============
    public static void GetPlayersIDWithLevel()
    {
        if (AppFriendsIDAry != null && AppFriendsIDAry.Length > 0)
        {
            // Selects only friends who have a levels-unlocked value stored; on failure the
            // exception is logged and currentPlayingFriends is left as it was.
            var query = ParseUser.Query.WhereContainedIn("FBUserID", AppFriendsIDAry).WhereExists(StoreManager.levelsUnlockedStr);

            query.FindAsync().ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Debug.Log(t.Exception);
                else
                    addingAppPlayers(t.Result);
                
            }
            );
        }
	}
    private static void addingAppPlayers(IEnumerable<ParseUser> friends)
    {
        List<AppFriends> playingFriends = new List<AppFriends>();

        foreach (ParseUser frnd in friends)
        {
            int level = frnd.Get<int>(StoreManager.levelsUnlockedStr);

            string ID = frnd.Get<string>("FBUserID");

            // Skips the local user and any friend whose level equals PlayerCurrentLevel. For
            // example, with PlayerCurrentLevel 5 and friends at 3, 5 and 7, only the friends at 3
            // and 7 are kept.
            if (PlayerCurrentLevel != level && ID != FB.UserId)
            {
                AppFriends result = new AppFriends();
                result.CurrentLevel = level;
                result.FBUserID = ID;
                playingFriends.Add(result);
            }
        }

        // The local player is always appended last, so the list holds at least one entry after any
        // successful query.
        AppFriends player = new AppFriends();
        player.CurrentLevel = PlayerCurrentLevel;
        player.FBUserID = FB.UserId;
        playingFriends.Add(player);
        currentPlayingFriends = playingFriends;
    }

    private void enableLoadingFrndsTxt()
    {
        PopUpNavigator.obj.loadingFrndsTxt.SetActive(true);
    }

    public void showLoadFrnds()      
    {
        // On LevelSelection the loading text shows at once; in InGame it shows after one second,
        // unless createSlider cancels it first.
        if (Application.loadedLevelName == "LevelSelection")
            TargetBoard.obj.loadingFrndsTxt.SetActive(true);
        else if (Application.loadedLevelName == "InGame")
            Invoke("enableLoadingFrndsTxt", 1.0f);

    }

	//============ Now Here we query the Parse to access the Data from our app server ============
	public void getAllScoresFromParse (int missionNo)
	{
        // Old slider entries are cleared before the login check, so a logged-out player ends up
        // with an empty slider.
        SliderControlHorizontal.mee.destroyObjects();
        
        if (!FB.IsLoggedIn)
            return;
        SliderControlHorizontal.IsForcedHide = false;
        LevelNo = missionNo;
		ParseQuery<ParseUser> query = null;
        if (FB.IsLoggedIn)
        {
            if (AppFriendsIDAry != null && AppFriendsIDAry.Length > 0)
            {
                showLoadFrnds();
                // The score column is built from the mission number, so mission 4 reads "level4",
                // and users are sorted by it from highest to lowest.
                query = ParseUser.Query.WhereExists("level" + missionNo).WhereContainedIn("FBUserID", AppFriendsIDAry).OrderByDescending("level" + missionNo);
            }else
            {
                return;
            }
        }
        else
        {
            query = ParseUser.Query.WhereExists("level" + missionNo).OrderByDescending("level" + missionNo).Limit(10);
        }
        query.FindAsync().ContinueWith
			(
				t =>
				{
					if (t.IsFaulted)
						Debug.Log(t.Exception);
					// A failed query becomes an empty array, so the slider is still built, with
					// zero buttons.
					results = t.IsFaulted ? new ParseUser[0] : t.Result;
					noOfItems = 0;
                foreach (ParseUser result in results)
                {
                    if (!result.ContainsKey("myname"))
                        Debug.Log("result doesNot contain my name");

                    noOfItems++;
					}
					visibleList = true;
					callSlider = true;
				}
			) ;
	}
	public void createSlider()//____________ Here we pass the data to the slider and create the data _________ Here we are writing the #Name and #Score for the Leader Board __________
	{
		// Stops a pending delayed loading text so it cannot appear after the list is shown.
		CancelInvoke("enableLoadingFrndsTxt");

        SliderControlHorizontal.mee.hideFrndsLoadingTxt();

        SliderControlHorizontal sliderScript = GameObject.Find ("LevelSlider").GetComponent<SliderControlHorizontal>();
		sliderScript.totalButtons = noOfItems;
		sliderScript.levelNumber = LevelNo;
		sliderScript.usersList = results;
		sliderScript.createStoredLevels();
	}
}
