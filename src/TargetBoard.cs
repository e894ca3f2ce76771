/*
 * Holds the level screen's board objects and a powerup flag, and publishes the last awakened board
 * as obj. Each Hide or Show method only toggles the active state of one of those objects.
 */
using UnityEngine;

public class TargetBoard : MonoBehaviour
{
    public static TargetBoard obj;

    public bool powerupUnlock;

    public GameObject loadingFrndsTxt, challengeMode, target, freeDownloadGames, blackImage, fbPopup;

    void Awake()
    {
        obj = this;
    }

    public void HideChallengeMode() { challengeMode.SetActive(false); }

    public void HideTarget() { target.SetActive(false); }

    public void ShowFreeDownloadGames() { freeDownloadGames.SetActive(true); }

    public void ShowBlackImage() { blackImage.SetActive(true); }

    public void ShowFBpopup() { fbPopup.SetActive(true); }
}
