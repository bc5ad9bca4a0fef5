using System;
using System.Globalization;

public class cUtils : Singleton<cUtils> {

    private static readonly string[] _suffixes = { "", "K", "M", "B", "T" };

    /// <summary>
    /// K, M, B and T for each thousand, cut (not rounded) to two decimals: 999999 shows 999.99K.
    /// </summary>
    public string GetUICurrency(double amount) {
        int suffix = 0;
        while (Math.Abs(amount) >= 1000 && suffix < _suffixes.Length - 1) {
            amount /= 1000;
            suffix++;
        }
        return (Math.Truncate(amount * 100) / 100).ToString("0.##", CultureInfo.InvariantCulture) + _suffixes[suffix];
    }
}
