// Stand-in for the app store (no billing here): it holds the localized prices that its host gives it
// and answers every purchase unpaid; only a test's own call may set PaysForTests.
using System.Collections.Generic;

public static class AppStore {
    public static readonly Dictionary<string, string> LocalizedPrices = new();
    public static bool PaysForTests;

    // Whether the store reports the product paid.
    public static bool Purchase(string productId) => PaysForTests;
}
