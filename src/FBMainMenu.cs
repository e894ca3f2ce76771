/*
 * Publishes the last awakened menu as Instance, holds the app friend ids, and records in a static
 * flag that OpenPopup showed the invite popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class FBMainMenu : MonoBehaviour
{
    public static FBMainMenu Instance;

    public static bool IsFBPopupOpened;

    public static List<string> AppFriendIds = new List<string>();

    public GameObject invitePopup;

    void Awake()
    {
        Instance = this;
    }

    public void OpenPopup()
    {
        invitePopup.SetActive(true);
        IsFBPopupOpened = true;
    }
}
