/// <summary>
/// Selects the manager dialog: farm, tractor or minivan.
/// </summary>
public enum ManagerType {
    Farm,
    Tractor,
    MiniVan
};
