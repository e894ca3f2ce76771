/*
 * Checks when starting a level prompts the player. LevelStart loads InGame, resets the static
 * lives, counter, login, popup, input, powerup and progress state, adds randomFBPopup and runs one
 * frame. Prompted counts either the board's login popup or disabled input as a prompt.
 */
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PromptTests
{
    private static async Task<TargetBoard> LevelStart(int lives, int counter, bool loggedIn, bool powerupUnlock = false, bool maxLevelPlayed = false)
    {
        Scene.Load("InGame");
        StoreManager.NoOfLives = lives;
        PlayerPrefs.SetInt("fbloginandinvite", counter);
        FB.IsLoggedIn = loggedIn;
        // These statics survive LoadLevel, so each call must reset them or the previous case would
        // leak in.
        FBMainMenu.IsFBPopupOpened = false;
        LController.isEnabled = true;
        TargetBoard.obj.powerupUnlock = powerupUnlock;
        WinningConditions.Maxlevelplayed = maxLevelPlayed;
        new GameObject("LevelStart").AddComponent<randomFBPopup>();
        await Scene.Frames(1);
        return TargetBoard.obj;
    }

    private static bool Prompted(TargetBoard board) => board.fbPopup.activeSelf || !LController.isEnabled;

    [Fact]
    public async Task LoggedInPlayerIsOfferedTheInvitePopupOnce()
    {
        Assert.True((await LevelStart(3, 2, true)).blackImage.activeSelf && FBMainMenu.Instance.invitePopup.activeSelf && !LController.isEnabled);
        FBMainMenu.Instance.invitePopup.SetActive(false);
        // With the popup hidden by hand, a second level start without reloading must leave it
        // hidden.
        new GameObject("LevelStart").AddComponent<randomFBPopup>();
        await Scene.Frames(1);
        Assert.False(FBMainMenu.Instance.invitePopup.activeSelf);
    }

    [Fact]
    public async Task PromptFollowsLivesLoginProgressAndCounter()
    {
        // With no lives, challenge mode and target are hidden, free games and the black image are
        // shown, and no prompt appears.
        TargetBoard board = await LevelStart(0, 2, true);
        Assert.False(board.challengeMode.activeSelf || board.target.activeSelf || Prompted(board));
        Assert.True(board.freeDownloadGames.activeSelf && board.blackImage.activeSelf);

        // Logged out with counter 4, the login popup shows.
        Assert.True((await LevelStart(3, 4, false)).fbPopup.activeSelf);
        // No prompt is expected with the powerup unlocked, with the maximum level played, or with
        // counter 1.
        Assert.False(Prompted(await LevelStart(3, 2, false, powerupUnlock: true)));
        Assert.False(Prompted(await LevelStart(3, 2, true, maxLevelPlayed: true)));
        Assert.False(Prompted(await LevelStart(3, 1, true)));
    }
}
