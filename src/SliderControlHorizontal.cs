/*
 * Builds a leaderboard of Text objects named Entry0, Entry1 and so on, one for each of the first
 * totalButtons users in usersList, and destroyObjects removes them again. hideFrndsLoadingTxt
 * hides the loading text of LevelSelection's board or of InGame's navigator, chosen by the loaded
 * level's name.
 */
using System.Collections.Generic;
using System.Linq;
using Parse;
using UnityEngine;
using UnityEngine.UI;

public class SliderControlHorizontal : MonoBehaviour
{
    public static SliderControlHorizontal mee;

    public static bool IsForcedHide;

    public int totalButtons;
    public int levelNumber;
    public IEnumerable<ParseUser> usersList;

    private readonly List<GameObject> entries = new List<GameObject>();

    void Awake()
    {
        mee = this;
    }

    public void createStoredLevels()
    {
        foreach (ParseUser user in usersList.Take(totalButtons))
        {
            // Numbering continues from entries.Count, so a second build without destroyObjects
            // starts past Entry0.
            GameObject entry = new GameObject("Entry" + entries.Count);
            string name = user.ContainsKey("myname") ? user.Get<string>("myname") : "";
            // A missing name gives an empty string before the space, as in " 50", but the score is
            // read without a check.
            entry.AddComponent<Text>().text = name + " " + user.Get<int>("level" + levelNumber);
            entries.Add(entry);
        }
    }

    public void destroyObjects()
    {
        foreach (GameObject entry in entries)
            Destroy(entry);
        entries.Clear();
    }

    public void hideFrndsLoadingTxt()
    {
        if (Application.loadedLevelName == "LevelSelection")
            TargetBoard.obj.loadingFrndsTxt.SetActive(false);
        else if (Application.loadedLevelName == "InGame")
            PopUpNavigator.obj.loadingFrndsTxt.SetActive(false);
    }
}
