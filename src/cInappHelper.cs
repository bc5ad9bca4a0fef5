public class cInappHelper : Singleton<cInappHelper> {

    /// <summary>
    /// An empty string for a product that the store doesn't list.
    /// </summary>
    public string GetLocalisedItemPrice(string bundleName) {
        string price;
        return AppStore.LocalizedPrices.TryGetValue(bundleName, out price) ? price : "";
    }
}
