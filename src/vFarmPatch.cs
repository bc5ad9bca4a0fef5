/// <summary>
/// A farm patch: its farm, and its manager, null while unassigned.
/// </summary>
public class vFarmPatch {

    public mPlayerFarm playerFarmModel;
    public mPlayerManager playerManager;
}
