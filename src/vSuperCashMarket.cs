/*
 * Builds the market dialog. Open plays a sound, creates the dialog prefab through the view stack,
 * punches its panel and fills each item slot from the economy list. Close plays the closing sound
 * and a shorter punch, passing DestoryUIObjects as the animation's callback to destroy the prefab.
 */
using UnityEngine;
using DG.Tweening;

using System.Collections.Generic;

public class vSuperCashMarket {

    private GameObject marketObject;
    private rSuperCashMarket superCashMarketRefereces;
    private List<mMarketItem> marketItemsList;

    public vSuperCashMarket() {

    }

    public void Open() {

        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.MenuOpen);
        marketObject = Singleton<cViewStack>.Instance.CreateView("SuperCashMarket", GameState.GamePlay, null, ViewScreenType.Dialog, Layer.Medium, true);
        
        superCashMarketRefereces = marketObject.GetComponent<rSuperCashMarket>();

        Singleton<cAnimation>.Instance.PlayPunchAnimation(superCashMarketRefereces.superCashMarketUITransform, 0.15f);

        marketItemsList = Singleton<cEconomyReader>.Instance.MarketItemsList;

        PopulateMarketItems();
    }

    public void Close() {

        Singleton<cGameAudio>.Instance.PlaySFX(kAudio.SFX.MenuClose);
        // The callback is passed to the punch animation, so the panel is destroyed through the
        // animation call rather than at once.
        Singleton<cAnimation>.Instance.PlayPunchAnimation(superCashMarketRefereces.superCashMarketUITransform, 0.1f, DestoryUIObjects);
    }

    public void DestoryUIObjects() {
        GameObject.Destroy(marketObject);
        superCashMarketRefereces = null;
    }

    public void PopulateMarketItems() {
        // The loop runs over the prefab's slots, so marketItemsList needs at least as many entries
        // as there are slots. With 4 slots and 3 items, i = 3 indexes past the list; extra items
        // beyond the slots are never shown.
        for (int i = 0; i < superCashMarketRefereces.marketItems.Length; i++) {
            superCashMarketRefereces.marketItems[i].cashAmountTxt.text = Singleton<cUtils>.Instance.GetUICurrency(marketItemsList[i].Amount);
            string price = Singleton<cInappHelper>.Instance.GetLocalisedItemPrice(marketItemsList[i].BundleName);
            superCashMarketRefereces.marketItems[i].priceTxt.text = price;
            // Index and BundleName let the slot report which item was clicked.
            superCashMarketRefereces.marketItems[i].Index = i;
            superCashMarketRefereces.marketItems[i].BundleName = marketItemsList[i].BundleName;            
        }
    }
}
