/*
 * Reads the bundle definitions from the MarketItems text resource into MarketItemsList on the
 * singleton's first use. cInapp finds a bundle's super cash amount there by name.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class cEconomyReader : Singleton<cEconomyReader> {

    public List<mMarketItem> MarketItemsList { get; private set; }

    /// <summary>
    /// Reads Resources/MarketItems once: a "bundle name,amount" line a bundle.
    /// </summary>
    public cEconomyReader() {
        MarketItemsList = new List<mMarketItem>();
        foreach (string line in Resources.Load<TextAsset>("MarketItems").text.Split('\n')) {
            string[] fields = line.Trim().Split(',');
            // Lines without exactly one comma, such as a blank last line, are skipped. The amount
            // is parsed with the invariant culture, so the decimal point is always a dot.
            if (fields.Length == 2) {
                MarketItemsList.Add(new mMarketItem { BundleName = fields[0], Amount = double.Parse(fields[1], CultureInfo.InvariantCulture) });
            }
        }
    }
}
