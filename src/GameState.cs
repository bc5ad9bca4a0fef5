/// <summary>
/// Game state passed to CreateView; gameplay is the only value.
/// </summary>
public enum GameState {
    GamePlay
};
