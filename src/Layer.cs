/// <summary>
/// Display layer passed to CreateView: medium or top.
/// </summary>
public enum Layer {
    Medium,
    Top
};
