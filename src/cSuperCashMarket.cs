/*
 * Singleton controller for the cash market. Open caches the economy's item list and builds the
 * view. Close clicks tear the view down, and item clicks pass the bundle ID to the in-app purchase
 * singleton.
 */
using UnityEngine;

using System.Collections.Generic;

public class cSuperCashMarket : Singleton<cSuperCashMarket> {

    private vSuperCashMarket _marketView;

    private List<mMarketItem> _marketItems;

    public cSuperCashMarket() {
    }

    public void Open() {
        _marketItems = Singleton<cEconomyReader>.Instance.MarketItemsList; 
        _marketView = new vSuperCashMarket();
        _marketView.Open();
    }

    /// <summary>
    /// Close before Open, or a second Close while the first one animates, does nothing.
    /// </summary>
    public void Close() {
        _marketView?.Close();
        // Clearing the reference makes later Close calls skip the view while it finishes its own
        // closing animation.
        _marketView = null;
    }
    
    public void CloseButtonClicked() {
        Close();
    }

    public void MarketItemButtonClicked(string bundleID) {
        PurchaseMarketItem(bundleID);
    }

    /// <summary>
    /// The bundle ID comes from the slot the player clicked.
    /// </summary>
    public void PurchaseMarketItem(string bundleID) {
        Singleton<cInapp>.Instance.Purchase(bundleID);
    }
}
