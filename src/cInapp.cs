public class cInapp : Singleton<cInapp> {

    /// <summary>
    /// Only a purchase that the store reports paid adds the bundle's super cash.
    /// </summary>
    public void Purchase(string bundleID) {
        if (AppStore.Purchase(bundleID)) {
            mMarketItem item = Singleton<cEconomyReader>.Instance.MarketItemsList.Find(marketItem => marketItem.BundleName == bundleID);
            Singleton<cGameplay>.Instance.SuperCash += item.Amount;
        }
    }
}
