/*
 * Holds the market dialog's scene references. The close button and the background blocker both
 * play a click sound and ask the controller to close.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class rSuperCashMarket : MonoBehaviour {

    public Transform superCashMarketUITransform;
    public Button blockerBtn;
    public Text headingTxt;    
    public Button clostBtn;
    public rMarketItem[] marketItems;

    public rSuperCashMarket() {
    }

    /// <summary>
    /// Awake runs once per instance, so each button gets a single listener.
    /// </summary>
    public void Awake() {
        clostBtn.onClick.AddListener(CloseButtonClicked);
        blockerBtn.onClick.AddListener(CloseButtonClicked);
    }

    public void CloseButtonClicked() {
        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.ButtonClick);
        Singleton<cSuperCashMarket>.Instance.CloseButtonClicked();
    }
}
