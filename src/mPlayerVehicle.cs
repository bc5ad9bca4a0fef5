/// <summary>
/// A player vehicle, tractor or minivan, holding only its level.
/// </summary>
public class mPlayerVehicle {

    public int Level { get; set; }
}
