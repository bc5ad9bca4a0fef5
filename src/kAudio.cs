public class kAudio {

    /// <summary>
    /// Each name is also the name of its clip in Resources.
    /// </summary>
    public enum SFX {
        ButtonClick,
        MenuOpen,
        MenuClose
    };
}
