/// <summary>
/// Screen type passed to CreateView: full-screen menu or dialog.
/// </summary>
public enum ViewScreenType {
    FullScreenMenu,
    Dialog
};
