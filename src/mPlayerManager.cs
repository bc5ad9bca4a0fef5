/// <summary>
/// A manager's rank and boost type, shown in manager events.
/// </summary>
public class mPlayerManager {

    public int Rank { get; set; }

    public string BoostType { get; set; }
}
