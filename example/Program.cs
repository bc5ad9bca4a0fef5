/*
 * Builds the scene, gives the store prices for the three bundles, opens the super cash market and
 * prints each slot's amount and price. It then buys the third bundle and closes the market, moving
 * the game clock 0.1 s before it checks that the dialog is inactive.
 */
using System;
using UnityEngine;

Scene.Build();
AppStore.LocalizedPrices["supercash_small"] = "$0.99";
AppStore.LocalizedPrices["supercash_medium"] = "$4.99";
AppStore.LocalizedPrices["supercash_large"] = "$9.99";

Singleton<cSuperCashMarket>.Instance.Open();
var market = GameObject.FindObjectOfType<rSuperCashMarket>();
foreach (var item in market.marketItems) {
    Console.WriteLine(item.BundleName + ": " + item.cashAmountTxt.text + " super cash for " + item.priceTxt.text);
}

market.marketItems[2].itemBtn.onClick.Invoke();
Console.WriteLine("Bought " + market.marketItems[2].BundleName + ": super cash is " + Singleton<cGameplay>.Instance.SuperCash + " (the store answered unpaid)");

market.clostBtn.onClick.Invoke();
Time.Advance(0.1f);
Console.WriteLine("Market closed: " + !market.gameObject.activeSelf);
