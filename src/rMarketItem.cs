using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One bundle slot of the super cash market; Index and BundleName are set when the dialog is populated.
/// </summary>
public class rMarketItem : MonoBehaviour {

    public Text cashAmountTxt;
    public Text priceTxt;
    public Button itemBtn;

    public int Index { get; set; }

    public string BundleName { get; set; }

    public void Awake() {
        itemBtn.onClick.AddListener(MarketItemButtonClicked);
    }

    public void MarketItemButtonClicked() {
        Singleton<cSuperCashMarket>.Instance.MarketItemButtonClicked(BundleName);
    }
}
