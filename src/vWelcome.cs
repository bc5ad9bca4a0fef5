/*
 * Shows the welcome-back dialog: it plays the open sound, copies the Welcome prefab, and fills in
 * the time away and the coin amount. It shows the 2x button only when a rewarded ad is ready.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class vWelcome {

    private GameObject _welcomeObject;

    public void Open(double coins, TimeSpan timeAway) {
        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.MenuOpen);
        _welcomeObject = Singleton<cViewStack>.Instance.CreateView("Welcome", GameState.GamePlay, null, ViewScreenType.Dialog, Layer.Medium, true);
        rWelcome welcomeRefs = _welcomeObject.GetComponent<rWelcome>();
        // (int)TotalHours keeps hours beyond a day, so 26 h 5 min shows as 26:05:00, while minutes
        // and seconds stay below 60.
        welcomeRefs.timeTxt.text = string.Format("{0:00}:{1:00}:{2:00}", (int)timeAway.TotalHours, timeAway.Minutes, timeAway.Seconds);
        welcomeRefs.coinTxt.text = Singleton<cUtils>.Instance.GetUICurrency(coins);
        welcomeRefs.Manage2XCollectButtonState(Advertisement.IsReady(cWelcome.RewardedPlacement));
    }

    public void Close() {
        GameObject.Destroy(_welcomeObject);
    }
}
