/*
 * Runs the welcome-back dialog. Open remembers the offline coins and shows a vWelcome. Either
 * collect handler then adds those coins to cGameplay.Cash, once or doubled, and closes the dialog.
 * Close needs an earlier Open, because it closes the stored view and then clears it.
 */
using System;
using UnityEngine.Advertisements;

public class cWelcome : Singleton<cWelcome> {

    public const string RewardedPlacement = "rewardedVideo";

    private vWelcome _welcomeView;

    private double _coins;

    public void Open(double coins, TimeSpan timeAway) {
        // Kept for the collect handlers, which run later from a button click or from the ad
        // callback.
        _coins = coins;
        _welcomeView = new vWelcome();
        _welcomeView.Open(coins, timeAway);
    }

    public void Close() {
        _welcomeView.Close();
        _welcomeView = null;
    }

    public void CollectButtonClicked() {
        Singleton<cGameplay>.Instance.Cash += _coins;
        Close();
    }

    /// <summary>
    /// Twice the coins only for a rewarded ad watched to the end; otherwise the dialog stays open.
    /// </summary>
    public void Collect2xButtonClicked() {
        Advertisement.Show(RewardedPlacement, new ShowOptions {
            resultCallback = result => {
                if (result == ShowResult.Finished) {
                    Singleton<cGameplay>.Instance.Cash += _coins * 2;
                    Close();
                }
            }
        });
    }
}
