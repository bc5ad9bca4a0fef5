/// <summary>
/// A player's farm: its level and its farm number.
/// </summary>
public class mPlayerFarm {

    public int Level { get; set; }

    public int FarmNumber { get; set; }
}
