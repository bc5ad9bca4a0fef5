/// <summary>
/// The player's state as the game sets it; a manager is null while unassigned.
/// </summary>
public class cGameplay : Singleton<cGameplay> {

    public int CurrentRegionID { get; set; }

    public mPlayerVehicle PlayerTractor { get; set; }

    public mPlayerVehicle PlayerMiniVan { get; set; }

    public mPlayerManager PlayerTractorManager { get; set; }

    public mPlayerManager PlayerMiniVanManager { get; set; }

    public double Cash { get; set; }

    public double SuperCash { get; set; }
}
