/// <summary>
/// One bundle from MarketItems: its name and super cash amount.
/// </summary>
public class mMarketItem {

    public string BundleName { get; set; }

    public double Amount { get; set; }
}
