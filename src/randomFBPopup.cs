/*
 * Decides when the scene start shows the Facebook login or invite popup, or the out-of-lives
 * screen. With no lives left, the target board switches to free-games mode. Otherwise the stored
 * "fbloginandinvite" counter must be even, powerups must not be unlocking and the max level must
 * not have been played. Then logged-out players get the login popup and logged-in players get the
 * invite popup.
 */
using UnityEngine;
using Parse;

public class randomFBPopup : MonoBehaviour
{
	private int randomValue;

    //=========== Random Function that shows the FB invite Popup in both popup Menu and Target Board ==========
	void Start()
	{
        randomValue = Random.Range(0,30);
        
        if (StoreManager.NoOfLives < 1)
        {
            TargetBoard.obj.HideChallengeMode();
            TargetBoard.obj.HideTarget();
            TargetBoard.obj.ShowFreeDownloadGames();
            TargetBoard.obj.ShowBlackImage();
        }
        else
        {
            // Defaults to 1, which is odd, so a fresh install shows no popup here.
            int val = PlayerPrefs.GetInt("fbloginandinvite", 1);
            if (val % 2 == 0)
            {
                if (!FB.IsLoggedIn && !WinningConditions.Maxlevelplayed && !TargetBoard.obj.powerupUnlock)
                {
                    TargetBoard.obj.ShowFBpopup();
                }
                else if (FB.IsLoggedIn && !TargetBoard.obj.powerupUnlock && !WinningConditions.Maxlevelplayed)
                {
                    if (FBMainMenu.IsFBPopupOpened)
                        return;

                    FBMainMenu.Instance.OpenPopup();

                    // Input is switched off while the invite popup is open.
                    LController.isEnabled = false;
                    TargetBoard.obj.ShowBlackImage();
                }
            }
        }
	}

	private void showFreeLives()
	{
        if (!FB.IsLoggedIn && !WinningConditions.Maxlevelplayed && !TargetBoard.obj.powerupUnlock)
        {
            TargetBoard.obj.ShowFBpopup();
        }              
	}

	private void showInvitePop()
	{
		if (FB.IsLoggedIn && !WinningConditions.Maxlevelplayed)
        {
            // Avoids opening a second invite popup on top of one that is already open.
            if (FBMainMenu.IsFBPopupOpened)
                return;
            FBMainMenu.Instance.OpenPopup();
		}	
	}

	private void Update()
	{

    }
}
